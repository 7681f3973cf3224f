/*
 * Carries a user's Pf mailboxes for one server role, plus a record total, on top of StatusModel's
 * status fields.
 */
#region Imported Namespaces

using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangePfMailboxesModel : StatusModel
    {
        public IList<ExchangePfMailboxModel> PfMailboxes { get; set; }

        /// <summary>
        /// Set separately from PfMailboxes; nothing here ties it to that list's count.
        /// </summary>
        public int TotalRecords { get; set; }

        public int ServerRoleId { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }
    }
}
