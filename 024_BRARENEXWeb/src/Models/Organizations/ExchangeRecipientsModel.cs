#region Imports

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Organizations
{
    /// <summary>
    /// Paged list of recipients; TotalRecords is the count across all pages, not the size of
    /// ExchangeRecipients, which holds one page.
    /// </summary>
    public class ExchangeRecipientsModel : PaginationModel
    {
        #region Public Properties

        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }
        public int MailboxId { get; set; }
        public int OrganizationId { get; set; }
        public bool IsAllSender { get; set; }
        public bool IsCustomHeading { get; set; }
        public bool IsSingleColumn { get; set; }
        public bool IsSingleColumnWith2Values { get; set; }
        /// <summary>
        /// The owning-object ids default to zero when not bound, so a zero id here means that kind
        /// of owner was not supplied.
        /// </summary>
        public int ExchangeDistributionListId { get; set; }
        public int ExchangeMailContactId { get; set; }
        public int PublicFolderId { get; set; }
        public int TotalRecords { get; set; }
        #endregion

        public List<BRARENEX.Web.Models.Exchange.SGlobalLanguageModel> Languages { get; set; }
        /// <summary>
        /// The organization's user accounts the mailbox page offers; kept under its own JSON name, since
        /// the back end's recipients answer carries a "users" object (the organization it read).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("SGlobalUsers")]
        public List<BRARENEX.Web.Models.Exchange.SGlobalUserAccountModel> Users { get; set; }
        public List<BRARENEX.Web.Models.Exchange.sGlobalServerModel> sGlobalServers { get; set; }
    }
}
