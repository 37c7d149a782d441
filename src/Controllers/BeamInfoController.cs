using Zalvotia.Ics.BeamManagement.Infos;
using Zalvotia.Ics.BeamManagement.Infos.Dtos;

namespace Zalvotia.Ics.BeamManagement.Web.Controllers;

[Route("api/beam-management/beam-info")]
public class BeamInfoController(IBeamInfoAppService service) : ControllerBase
{
    // Binds the list page's BeamInfoFilter fields, or the same names unprefixed.
    [HttpGet]
    public virtual Task<ListResultDto<BeamInfoDto>> GetListAsync([FromQuery] BeamInfoGetListInput beamInfoFilter) => service.GetListAsync(beamInfoFilter);
}
