/*
 * Hosts the beam modules as a web app: it builds and initializes the ABP application on ASP.NET
 * Core's container, serves static files embedded in module assemblies, and maps Razor pages and
 * controllers.
 */
using Microsoft.Extensions.FileProviders;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.BeamManagement.Web;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<BeamManagementHostModule>();
var app = builder.Build();
// Runs the modules' initialization, which creates the database, before any request is served.
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);
var files = app.Services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets.Select(a => new EmbeddedFileProvider(a));
app.UseStaticFiles(new StaticFileOptions { FileProvider = new CompositeFileProvider(files) });
app.MapRazorPages();
app.MapControllers();
app.Run();

[DependsOn(typeof(BeamManagementWebModule))]
public class BeamManagementHostModule : AbpModule;
