/*
 * Holds the fields for editing a directory user: ids, user name and a nested general profile,
 * which UIHint renders through the ActiveDirectoryGeneralProfile template.
 */
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class EditActiveDirectoryUserModel : TemplateModel
    {
        public int UserId { get; set; }
        public int OrganizationId { get; set; }
        public string UserName { get; set; }
        [UIHint("ActiveDirectoryGeneralProfile")]
        public ActiveDirectoryGeneralProfileModel GeneralProfile { get; set; }
    }
}
