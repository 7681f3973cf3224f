/*
 * Describes a permission change on a folder of a website, with required path, trustee, inheritance
 * and operation text plus an optional user list and permission settings.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class PermissionsDto : StatusDto
    {
        #region Properties
        [Required]
        public int WebsiteId { get; set; }
        [Required]
        public string FolderPath { get; set; }
        [Required]
        public string Trustee { get; set; }
        [Required]
        public string Inheritence { get; set; }
        public string FinalPermission { get; set; }
        [Required]
        public string Operation { get; set; }
        public IList<string> Users { get; set; }
        public PermissionDto PermissionsToSet { get; set; }
        #endregion
    }
}
