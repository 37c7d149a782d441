// Stand-in for ABP's data-annotation localization options.
namespace Volo.Abp.AspNetCore.Mvc.Localization;

public class AbpMvcDataAnnotationsLocalizationOptions
{
    public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

    /// <summary>
    /// With no assemblies given, this stub registers nothing, whereas ABP then uses the resource
    /// type's own assembly.
    /// </summary>
    public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies) =>
        Array.ForEach(assemblies, assembly => AssemblyResources[assembly] = resourceType);
}
