/*
 * View models for platforms: one platform whose system name and display name are both required
 * when the form is validated, and a list model that pairs a set of platforms with a total record
 * count.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Platform
{
    public class PlatformModel : TemplateModel
    {

        [Display(Name = "Id")]
        public int PlatformId { get; set; }

        [Display(Name = "System Name")]
        [Required(ErrorMessage = "Please enter System Name")]
        public string SystemName { get; set; }

        [Display(Name = "Name")]
        [Required(ErrorMessage = "Please enter Display Name")]
        public string DisplayName { get; set; }
    }


    public class PlatformsModel : StatusModel
    {
        public IList<PlatformModel> Platforms { get; set; }

        /// <summary>
        /// This count is set on its own and is not derived from Platforms, so it can differ from
        /// Platforms.Count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
