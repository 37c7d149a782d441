/*
 * Plugs the beam management web layer into the ABP module system. Before services are configured,
 * it lets data-annotation display names resolve through the beam localization resource. It also
 * adds this assembly as an MVC application part so its pages are discovered. It then registers the
 * menu contributor, this assembly's embedded files and an AutoMapper-backed object mapper, whose
 * profiles are loaded from this assembly.
 */
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Abp.AspNetCore.Mvc.Ui.Theme.Web;
using Zalvotia.Ics.BeamManagement.Localization;
using Zalvotia.Ics.BeamManagement.Web.Menus;
using Zalvotia.Ics.BeamManagement.Web.Shared;

namespace Zalvotia.Ics.BeamManagement.Web;

[DependsOn(
    typeof(BeamManagementWebSharedModule),
    typeof(ZalvotiaAbpAspNetCoreMvcUiThemeWebModule)
    )]
public class BeamManagementWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(
                typeof(BeamManagementResource),
                typeof(BeamManagementWebModule).Assembly
            );
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(BeamManagementWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context) 
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new BeamManagementMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<BeamManagementWebModule>();
        });
        
        context.Services.AddAutoMapperObjectMapper<BeamManagementWebModule>();

        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate set to true, ABP asks AutoMapper to check each profile's configuration
            // at startup. Unmapped target members then surface as an error instead of being
            // silently left unset.
            options.AddMaps<BeamManagementWebModule>(validate: true);
        });
    }
}
