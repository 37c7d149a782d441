/*
 * Form model for editing a beam. Project, unit project and part project appear as read-only names
 * instead of selectable ids, while code, type, plan time, state and extra properties stay
 * editable.
 */
using System;
using Zalvotia.Ics.BeamManagement.Enums;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.ObjectExtending;

namespace Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo.ViewModels
{
    public class EditBeamInfoViewModel: ExtensibleObject
    {
        /// <summary>
        /// The labels reuse the id display keys, so these read-only names carry the same captions
        /// as the create form's dropdowns.
        /// </summary>
        [ReadOnlyInput]
        [Display(Name = "BeamInfoProjectId")]
        public string ProjectName { get; set; }


        [ReadOnlyInput]
        [Display(Name = "BeamInfoUnitProjectId")]
        public string UnitProjectName { get; set; }


        [ReadOnlyInput]
        [Display(Name = "BeamInfoPartProjectId")]
        public string PartProjectName { get; set; }


        [Display(Name = "BeamInfoCode")]
        public string Code { get; set; }
        
        [Display(Name = "BeamInfoBeamType")]
        public string BeamType { get; set; }
        
        [Display(Name = "BeamInfoPlanTime")]
        public DateTime? PlanTime { get; set; }
        
        [Display(Name = "BeamInfoCurrentState")]
        public BeamInfoCurrentState CurrentState { get; set; }
        

    }
}
