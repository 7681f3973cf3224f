/*
 * Form model for permissions on a folder of a website. It holds the rights to apply as a
 * PermissionModel and a UserPermissionsModel alongside them.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Website
{
    public class PermissionsModel : TemplateModel
    {
        public PermissionsModel() { }
        public int WebsiteId { get; set; }
        /// <summary>
        /// FolderPath, Trustee and Inheritence each carry LocalizedRequired, and no other property
        /// has a validation attribute.
        /// </summary>
        [LocalizedRequired("add-website", "JS6")]
        public string FolderPath { get; set; }
        [LocalizedRequired("add-website", "JS5")]
        public string Trustee { get; set; }
        [LocalizedRequired("add-website", "JS7")]
        public string Inheritence { get; set; }
        /// <summary>
        /// FinalPermission and Operation are free-form strings, and this class enforces no set of
        /// allowed values for them.
        /// </summary>
        public string FinalPermission { get; set; }
        public string Operation { get; set; }
        public IList<string> Users { get; set; }
        public PermissionModel PermissionsToSet { get; set; }
        public UserPermissionsModel UserPermissions { get; set; }
        public bool IsLinux { get; set; }
    }
}
