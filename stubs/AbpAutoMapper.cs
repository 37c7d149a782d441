// Stand-in for ABP's AutoMapper options.
namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperOptions
{
    public Dictionary<Assembly, bool> Assemblies { get; } = new();

    /// <summary>
    /// Records only the assembly and its flag, whereas ABP adds a mapping configurator.
    /// </summary>
    public void AddMaps<TModule>(bool validate = false) => Assemblies[typeof(TModule).Assembly] = validate;
}
