/*
 * Holds the input for adding a directory user: password and its confirmation, display name, owning
 * organization and server role identifiers, and a nested general profile. Data-annotation
 * attributes validate the input, and each message is looked up by a resource group and key rather
 * than written inline.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryAddUserModel : TemplateModel
    {
        [UIHint("Password")]
        [LocalizedRequired("list-exgmailboxes","JS2")]
        public string Password { get; set; }

        /// <summary>
        /// The EqualTo attribute ties this field to Password, so validation fails when the two
        /// differ, and it is also required in its own right.
        /// </summary>
        [UIHint("Password")]
        [EqualTo("Password","list-exgmailboxes","JS3")]
        [LocalizedRequired("list-exgmailboxes", "JS4")]
        public string ConfirmPassword { get; set; }

        public int ActiveDirectoryObjectId { get; set; }

        public string ActiveDirectoryUserName { get; set; }

        [LocalizedRequired("list-exgmailboxes", "JS1")]
        public string DisplayName { get; set; }

        public string SystemName { get; set; }

        public string LoginName { get; set; }

        public int OrganizationId { get; set; }

        public int ServerRoleId { get; set; }

        public string OrganizationName { get; set; }

        /// <summary>
        /// Defaults to true, so a new model starts with the account disabled unless the caller
        /// clears it.
        /// </summary>
        public bool IsDisabled { get; set; } = true;

        public int Country { get; set; }

        public string GUID { get; set; }

        public int OwnerId { get; set; }

        public string SubOuName { get; set; }

        public ActiveDirectoryGeneralProfileModel GeneralProfile { get; set; }
    }
}
