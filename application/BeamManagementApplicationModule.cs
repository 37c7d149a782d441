/*
 * Registers the beam database context on SQLite with the BeamManagement connection string, and
 * creates the database at startup if it does not exist.
 */
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.BeamManagement;

public class BeamManagementApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context) => context.Services.AddDbContext<BeamManagementDbContext>(
        (serviceProvider, options) => options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("BeamManagement")));

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // The context is registered as scoped, so it is resolved inside a scope that disposes it
        // afterwards.
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<BeamManagementDbContext>().Database.EnsureCreated();
    }
}
