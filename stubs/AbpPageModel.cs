// Stand-in for ABP's AbpPageModel.
using AutoMapper;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Logging;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

public abstract class AbpPageModel : PageModel
{
    /// <summary>
    /// Here this is AutoMapper's IMapper, while in ABP the property is an IObjectMapper.
    /// </summary>
    protected IMapper ObjectMapper => HttpContext.RequestServices.GetRequiredService<IMapper>();

    protected ILogger Logger => HttpContext.RequestServices.GetRequiredService<ILoggerFactory>().CreateLogger(GetType());

    protected NoContentResult NoContent() => new();
}
