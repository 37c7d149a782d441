// Stand-in for ABP's extra properties; the values are text.
namespace Volo.Abp.Data;

public class ExtraPropertyDictionary : Dictionary<string, string>;

public static class HasExtraPropertiesExtensions
{
    public static bool HasProperty(this ExtensibleObject source, string name) => source.ExtraProperties.ContainsKey(name);

    public static void SetProperty(this ExtensibleObject source, string name, object value, bool validate) => source.ExtraProperties[name] = value?.ToString();
}
