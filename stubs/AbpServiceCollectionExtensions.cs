// Stand-in for ABP's MVC and AutoMapper extensions; maps with AutoMapper's IMapper.
using AutoMapper;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Volo.Abp.AutoMapper;

namespace Microsoft.Extensions.DependencyInjection;

public static class AbpServiceCollectionExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
    {
        if (!builder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(p => p.Assembly == assembly))
        {
            builder.AddApplicationPart(assembly);
        }
    }

    public static void AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) => services.AddSingleton(serviceProvider =>
    {
        var assemblies = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Assemblies;
        var configuration = new MapperConfiguration(c => c.AddMaps(assemblies.Keys));
        // Any validate flag makes this stub check the whole configuration, whereas ABP validates
        // only the profiles of modules that asked.
        if (assemblies.ContainsValue(true))
        {
            configuration.AssertConfigurationIsValid();
        }
        return configuration.CreateMapper();
    });
}
