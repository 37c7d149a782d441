// Stand-in for ABP's navigation; granted permissions come from the configuration.
using Microsoft.Extensions.Localization;

namespace Volo.Abp.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public static class StandardMenus
{
    public const string Main = "Main";
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public class ApplicationMenuItem(string name, string displayName, string url = null)
{
    public string Name => name;
    public string DisplayName => displayName;
    public string Url => url;
    public List<ApplicationMenuItem> Items { get; } = new();

    /// <summary>
    /// Returns nothing, unlike ABP's AddItem, which returns the menu item so calls can be chained.
    /// </summary>
    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public class MenuConfigurationContext(ApplicationMenuItem menu, IServiceProvider services)
{
    public ApplicationMenuItem Menu => menu;

    public IStringLocalizer GetLocalizer<T>() => services.GetRequiredService<IStringLocalizer<T>>();

    public Task<bool> IsGrantedAsync(string name) =>
        Task.FromResult(services.GetRequiredService<IConfiguration>().GetSection("GrantedPermissions").Get<string[]>()?.Contains(name) == true);
}
