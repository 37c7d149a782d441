/*
 * Adds a beam management group to the main menu, holding a beam info link only when the current
 * user is granted the BeamInfo permission.
 */
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.BeamManagement.Localization;

namespace Zalvotia.Ics.BeamManagement.Web.Menus;

public class BeamManagementMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Any menu other than the main one gets nothing from this contributor.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<BeamManagementResource>();

        var group = new ApplicationMenuItem("BeamManagement", l["Menu:BeamManagement"]);

        if (await context.IsGrantedAsync("BeamManagement.BeamInfo"))
        {
            group.AddItem(new ApplicationMenuItem("BeamManagement.BeamInfo", l["Menu:BeamInfo"], "/BeamManagement/Infos/BeamInfo"));
        }
        // An empty group is left out, so a user without the permission sees no bare heading.
        if (group.Items.Count > 0)
        {
            context.Menu.AddItem(group);
        }
    }
}
