/*
 * Abstract base for the module's page models, adding nothing to AbpPageModel.
 */
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.BeamManagement.Web.Pages;

public abstract class BeamManagementPageModel : AbpPageModel;
