/*
 * Carries the data for a bulk mailbox operation as a plain property bag with no logic:
 * organization and server identifiers, a list of per-mailbox entries, shared mailbox settings,
 * address fields, and option lists for dropdowns. Every value comes from whoever fills the
 * instance, and any collection stays null until it is assigned.
 */
using System.Web.Mvc;
#region Imports

using System.Collections.Generic;
using System.Web;

#endregion

namespace BRARENEX.Web.Models.Exchange
{
    #region ExgBulkMailboxesModel

    public class ExgBulkMailboxesModel
    {
        #region Properties

        public string FileName { get; set; }
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public string MailDomainName { get; set; }

        /// <summary>
        /// Has no initializer, so callers must assign a list before adding entries.
        /// </summary>
        public IList<ExgBulkMailboxModel> Mailboxes { get; set; }


        public int OwnerId { get; set; }
        public int CResourceId { get; set; }
        public int Country { get; set; }
        /// <summary>
        /// This flag and the other booleans set to true here start enabled on a new instance, so
        /// binding a form that leaves them out keeps them true rather than false.
        /// </summary>
        public bool IMAP { get; set; } = true;
        public bool POP { get; set; } = true;
        public bool MAPI { get; set; } = true;
        public bool OWA { get; set; } = true;
        public bool HideFromAddressBook { get; set; } = true;
        public int MaxIncomingMsgSize { get; set; }
        public int MaxOutgoingMsgSize { get; set; }
        /// <summary>
        /// Starts true like IsActivated below; nothing in this class relates the two values.
        /// </summary>
        public bool IsDisabled { get; set; } = true;
        public bool IsActivated { get; set; } = true;
        public string OrganizationName { get; set; }
        public string Flag { set; get; }
        public int ProhibitSend { get; set; }
        public int WarnAt { get; set; }
        public string SAMAccount { get; set; }
        public bool MailboxLitigationHoldEnabled { get; set; } = true;
        public string MailboxDatabase { get; set; }

        public string OfficeLocation { set; get; }
        public string City { set; get; }
        public string ZipCode { set; get; }
        public string State { set; get; }
        public string NewState { set; get; }
        public string ExistingState { set; get; }
        public string IsExisting { set; get; }
        public int CountryId { set; get; }

        #endregion Properties

        /// <summary>
        /// Option lists built from System.Web.Mvc SelectListItem values for dropdowns on the page.
        /// </summary>
        public List<SelectListItem> DatabaseCultures { get; set; }
        public int ExchEditStatus { get; set; }
        /// <summary>
        /// This list is kept apart from Mailboxes even though both hold the same element type, and
        /// assigning one leaves the other unchanged.
        /// </summary>
        public List<ExgBulkMailboxModel> ExgBulkMailBoxes { get; set; }
        public List<SelectListItem> MailBoxType { get; set; }
        public string MailboxIdUpdate { get; set; }
        public List<SelectListItem> MailboxPlan { get; set; }
        public List<Office365DomainAndDisplayNameModel> Office365DomainAndDisplayNames { get; set; }
        public string Office365OrganizationMSOLId { get; set; }
        public IEnumerable<SelectListItem> SGlobalUserAccounts { get; set; }
        public string UserPrincipalName { get; set; }

        public List<BRARENEX.Web.Models.Organizations.TenantDomainModel> Office365TenantDomains { get; set; }

        public List<ExgOrganizationServerModel> ExchangeServers { get; set; }
        public List<string> OrganizationunitPath { get; set; }
        public List<int> ExchangeServerRoles { get; set; }
    }

    #endregion ExgBulkMailboxesModel
}
