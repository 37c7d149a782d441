/*
 * Backs the beam editing modal, with the beam's Id bound from the query on GET and from the posted
 * form on POST. GET loads the extra property definitions, fetches the beam and maps it into the
 * edit form, adding any defined extra property the form lacks. POST maps the form to an update DTO
 * and sends it with the Id, answering 204.
 */
using Zalvotia.Ics.BeamManagement.Infos;
using Zalvotia.Ics.BeamManagement.Infos.Dtos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo.ViewModels;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Data;

namespace Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo;

public class EditModalModel : BeamManagementPageModel
{
    private readonly IBeamInfoAppService _service;
    public List<BeamInfoExtraPropertieItemDto> BeamInfoExtraPropertieList { get; set; }


    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditBeamInfoViewModel ViewModel { get; set; }

    public List<SelectListItem> EmptyItems { get; set; } = new List<SelectListItem>();

    public EditModalModel(IBeamInfoAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        ListResultDto<BeamInfoExtraPropertieItemDto> list = await _service.GetExtraPropertieListAsync();
        BeamInfoExtraPropertieList = list.Items.ToList();

        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<BeamInfoDto, EditBeamInfoViewModel>(dto);

        // Adding an empty value for each defined field the beam lacks lets the form offer an input
        // for every extra property. This includes ones this beam never had a value for.
        foreach (var item in BeamInfoExtraPropertieList)
        {
            if (!ViewModel.HasProperty(item.Field)) 
            {
                ViewModel.SetProperty(item.Field,"",true);
            }
        }

    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditBeamInfoViewModel, UpdateBeamInfoDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
