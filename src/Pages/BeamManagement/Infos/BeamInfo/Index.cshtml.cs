/*
 * Backs the beam list page. The GET handler does no work, and the filter model only describes
 * small, localized search inputs for code, beam type and current state.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.BeamManagement.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo;

public class IndexModel : BeamManagementPageModel
{

    public BeamInfoFilterInput BeamInfoFilter { get; set; }

    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}

public class BeamInfoFilterInput
{

    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "BeamInfoCode")]
    public string? Code { get; set; }

    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "BeamInfoBeamType")]
    public string? BeamType { get; set; }


    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "BeamInfoCurrentState")]
    public BeamInfoCurrentState? CurrentState { get; set; }

}
