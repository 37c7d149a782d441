/*
 * Backs the beam creation modal. A GET loads the extra property definitions for the page to
 * render. A POST maps the bound form to a create DTO, hands it to the application service and
 * answers 204 with no body.
 */
using Zalvotia.Ics.BeamManagement.Infos;
using Zalvotia.Ics.BeamManagement.Infos.Dtos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo.ViewModels;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo;

public class CreateModalModel : BeamManagementPageModel
{
    private readonly IBeamInfoAppService _service;

    public List<BeamInfoExtraPropertieItemDto> BeamInfoExtraPropertieList { get; set; }

    [BindProperty]
    public CreateBeamInfoViewModel ViewModel { get; set; }

    public List<SelectListItem> EmptyItems { get; set; } = new List<SelectListItem>();

    public CreateModalModel(IBeamInfoAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {

        // This list lives only for the current request; the POST handler does not reload it and
        // does not use it.
        ListResultDto<BeamInfoExtraPropertieItemDto> list= await _service.GetExtraPropertieListAsync();   
        BeamInfoExtraPropertieList = list.Items.ToList();
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateBeamInfoViewModel, CreateBeamInfoDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
