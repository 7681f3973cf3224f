/*
 * Carries one public folder's data between forms and views: its identifiers, name, mailbox and
 * server, access rights, quota, organization, mail settings and sender lists, on top of the shared
 * template model. Validation attributes require the folder name, and require the display name only
 * when mail is enabled.
 */
using static BRARENEX.Web.Common.Localizer;
using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangePublicFolderModel : Shared.TemplateModel
    {
        private CaptionDelegate Select { get; set; }
        public int PublicFolderId { get; set; }
        public int CResourceId { get; set; }

        [LocalizedRequired("add-publicfolder", "JS1")]
        public string PFName { get; set; }
        public string PFMailbox { get; set; }
        public string PFServer { get; set; }
        public string MailServerType { get; set; }
        public string MailDomain { get; set; }
        public string EmailID { get; set; }
        public string OUPath { get; set; }
        public string TargetOU { get; set; }
        /// <summary>
        /// Both the old and the new access right are held, so a change can carry the value being
        /// replaced alongside its replacement.
        /// </summary>
        public string NewAccessRight { get; set; }
        public string OldAccessRight { get; set; }
        public bool DoForAllUsers { get; set; }
        public bool IsMailEnabled { get; set; }
        /// <summary>
        /// These three display values have private setters, so code outside the class can read them
        /// but not assign them.
        /// </summary>
        public string EmailAddressDisplay { get; private set; }
        public string EnableStatus { get; private set; }
        public string PublicFolderTypeDisplay { get; private set; }
        public string PublicFolderType { get; set; }
        public string Identity { get; set; }
        public string Quota { get; set; }
        public int SetQuota { get; set; }

        public string OrganizationName { get; set; }
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public int UserId { get; set; }

        /// <summary>
        /// DisplayName is required only when IsMailEnabled equals true, so a folder that is not
        /// mail enabled passes validation with an empty display name.
        /// </summary>
        [RequiredIf("IsMailEnabled", BRARENEX.Web.Attributes.Validation.Enums.Operator.EqualTo, true, "add-publicfolder", "JS2")]
        public string DisplayName { get; set; }

        public string MaildomainName { get; set; }
        public string Flag { get; set; }
        public string OrganizationMSOLId { get; set; }


        /// <summary>The domain of the organization's mailbox the folder's address is made in.</summary>
        public string PrimaryDomain { get; set; }
        public bool IsLargeReport { get; set; }
        public List<ExchangePublicFolderEmailAddressModel> ExchangePublicFolderEmailAddress { get; set; }
        /// <summary>The folder's accepted senders, rejected senders, forwarding addresses and email addresses, each comma separated.</summary>
        public string AcceptMessagesOnlyFrom { get; set; }
        public string RejectMessagesFrom { get; set; }
        public string ForwardingAddress { get; set; }
        public string EmailAddresses { get; set; }
        /// <summary>The auto-reply's start and end times.</summary>
        public string StTime { get; set; }
        public string FotTime { get; set; }
    }
}
