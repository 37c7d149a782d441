/*
 * Backs the beam import modal. A POST reads the whole uploaded file into memory. It passes those
 * bytes, an Excel flag taken from the file name and the chosen part project id to the Excel import
 * service.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.BeamManagement.Infos;
using Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo.ViewModels;
using Microsoft.Extensions.Logging;

namespace Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo;

public class ImportModalModel : BeamManagementPageModel
{
    private readonly IBeamInfoExcelAppService _service;

    [BindProperty]
    public ImportBeamInfoViewModel ViewModel { get; set; }

    public List<SelectListItem> EmptyItems { get; set; } = new List<SelectListItem>();

    public ImportModalModel(IBeamInfoExcelAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// The modal needs no data loaded before it is shown, so GET does nothing.
    /// </summary>
    public virtual async Task OnGetAsync()
    {
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // A missing form or file is only logged and still answered with 204. The caller therefore
        // gets the same response as after a completed import.
        if (ViewModel == null)
        {
            Logger.LogError("ViewModel=null");
            return NoContent();
        }
        if (ViewModel.UploadFile == null) {
            Logger.LogError("ViewModel.UploadFile=null");
            return NoContent();
        }
        Logger.LogInformation("UploadFile.FileName={FileName}", ViewModel.UploadFile.FileName);

        // The Excel flag is true when the file name ends in ".xlsx", in any case; any other
        // extension gives false.
        await _service.ImportAsync(await ViewModel.UploadFile.GetAllBytesAsync(), ViewModel.UploadFile.FileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase), ViewModel.PartProjectId);
        return NoContent();
    }

}
