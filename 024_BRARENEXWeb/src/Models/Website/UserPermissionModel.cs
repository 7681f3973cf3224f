/*
 * Pairs a permission request with its returned status: the status type extends StatusModel and
 * adds FolderPath to the same user, permission and target fields.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    public class UserPermissionModel
    {
        public string UserName { get; set; }
        public string Permission { get; set; }
        public string ApplyTo { get; set; }
    }
    public class ReturnPermissionsStatusModel : StatusModel
    {
        public string UserName { get; set; }
        public string Permission { get; set; }
        public string ApplyTo { get; set; }
        public string FolderPath { get; set; }
    }
}
