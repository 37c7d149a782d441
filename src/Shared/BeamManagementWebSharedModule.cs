/*
 * Depends on the application module, so loading this module also registers the database context.
 */
namespace Zalvotia.Ics.BeamManagement.Web.Shared;

[DependsOn(typeof(BeamManagementApplicationModule))]
public class BeamManagementWebSharedModule : AbpModule;
