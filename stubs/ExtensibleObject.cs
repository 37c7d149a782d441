// Stand-in for ABP's ExtensibleObject.
using Volo.Abp.Data;

namespace Volo.Abp.ObjectExtending;

public class ExtensibleObject
{
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new();
}
