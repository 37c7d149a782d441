/*
 * Form model for creating a beam. It carries the project, unit project and part project choices
 * and the beam's own fields, with extra properties held through its ExtensibleObject base.
 */
using System;
using Zalvotia.Ics.BeamManagement.Enums;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.ObjectExtending;

namespace Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo.ViewModels
{
    public class CreateBeamInfoViewModel : ExtensibleObject
    {
        /// <summary>
        /// "EmptyItems" names the page model list that feeds this dropdown, and the create page
        /// model initializes that list as empty.
        /// </summary>
        [SelectItems("EmptyItems")]
        [Display(Name = "BeamInfoProjectId")]
        public Guid ProjectId { get; set; }

        [SelectItems("EmptyItems")]
        [Display(Name = "BeamInfoUnitProjectId")]
        public Guid UnitProjectId { get; set; }

        [SelectItems("EmptyItems")]
        [Display(Name = "BeamInfoPartProjectId")]
        public Guid PartProjectId { get; set; }
        
        [Display(Name = "BeamInfoCode")]
        public string Code { get; set; }
        
        [Display(Name = "BeamInfoBeamType")]
        public string BeamType { get; set; }
        
        [Display(Name = "BeamInfoPlanTime")]
        public DateTime? PlanTime { get; set; }
        
        /// <summary>
        /// Non-nullable, so a post that omits the state binds the enum's default value.
        /// </summary>
        [Display(Name = "BeamInfoCurrentState")]
        public BeamInfoCurrentState CurrentState { get; set; }
        

    }
}
