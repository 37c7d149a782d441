/*
 * Form model for the import modal: three project dropdowns fed from the page's EmptyItems list,
 * plus the uploaded file.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Http;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamManagement.Web.Pages.BeamManagement.Infos.BeamInfo.ViewModels
{
    public class ImportBeamInfoViewModel
    {
        [SelectItems("EmptyItems")]
        [Display(Name = "BeamInfoProjectId")]
        public Guid ProjectId { get; set; }

        [SelectItems("EmptyItems")]
        [Display(Name = "BeamInfoUnitProjectId")]
        public Guid UnitProjectId { get; set; }

        [SelectItems("EmptyItems")]
        [Display(Name = "BeamInfoPartProjectId")]
        public Guid PartProjectId { get; set; }

        /// <summary>
        /// The upload data type makes the form render a file input. The import page logs and skips
        /// a post where this is null.
        /// </summary>
        [DataType(DataType.Upload)]
        [Display(Name = "BeamInfoPartUploadFile")]
        public IFormFile UploadFile { get; set; }

    }
}
