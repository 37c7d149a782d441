// Stand-in for the maker's MVC theme module (not to be had).
using AutoMapper;
using Volo.Abp.AspNetCore.Mvc.Localization;

namespace Zalvotia.Abp.AspNetCore.Mvc.Ui.Theme.Web;

public class ZalvotiaAbpAspNetCoreMvcUiThemeWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var localization = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
        context.Services.ExecutePreConfiguredActions(context.Services.AddMvc().AddDataAnnotationsLocalization(options =>
            options.DataAnnotationLocalizerProvider = (type, factory) => factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly) ?? type)));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context) => context.ServiceProvider.GetService<IMapper>();
}
