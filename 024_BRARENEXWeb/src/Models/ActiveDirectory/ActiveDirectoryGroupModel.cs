using System.Collections.Generic;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    /// <summary>
    /// View model for one directory group, used both for display and for the edit form fields; the
    /// derived Type and Status strings are read-only and never bound back.
    /// </summary>
    public class ActiveDirectoryGroupModel : TemplateModel
    {
        public ActiveDirectoryGroupModel()
        {
            //Nothing to do
        }

        /// <summary>
        /// Never assigned here, so it stays null; the derived strings use Localize() instead.
        /// </summary>
        private CaptionDelegate T { get; set; }

        public int ActiveDirectoryObjectId { get; set; }    
        public int OrganizationId { get; set; }
        public string DisplayName { get; set; }
        public string SystemName { get; set; }
        public bool IsDistribution { get; set; }
        public string ModeratorAddress { get; set; }
        public string MemberAddress { get; set; }
        public string SearchCritera { get; set; }
        public string CriteriaValue { get; set; }
        public string ManagedBy { get; set; }
        public string RecipientName { get; set; }
        public string Groups { get; set; }
        public string ListAdmin { get; set; }
        public string ListType { get; set; }

        public string Type
        {
            get
            {
                // Follows IsDistribution alone, so a group is always shown as one of the two
                // types.
                return this.IsDistribution ? "Distribution".Localize() : "Security".Localize();
            }
        }

        public IList<string> RecipientsAddresses { get; set; }
        public IList<string> ListMembers { get; set; }
        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }
        public IList<ExchangeRecipientModel> ListAdministrators { get; set; }
        public string ExistingRecipients { get; set; }
        public string OrganizationName { get; set; }
        public int ServerRoleId { get; set; }
        public bool IsDisabled { get; set; }
        public string SubOuName { get; set; }

        public string Status
        {
            get
            {
                // Recomputed on each read and localized for the current culture; it is not stored.
                return this.IsDisabled ? "Disabled".Localize() : "Enabled".Localize();
            }
        }
    }
}
