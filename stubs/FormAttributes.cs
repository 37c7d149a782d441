// Stand-in for ABP's form attributes: plain markers.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public class SelectItems(string itemsListPropertyName) : Attribute;

public class ReadOnlyInput : Attribute;

public class FormControlSize(AbpFormControlSize size) : Attribute;

public enum AbpFormControlSize { Small }
