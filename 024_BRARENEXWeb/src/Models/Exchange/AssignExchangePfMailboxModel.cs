/*
 * Holds the values posted when assigning Pf mailboxes to a user on a server role, building on
 * TemplateModel.
 */
#region Imported Namespaces

using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Exchange
{
    public class AssignExchangePfMailboxModel : TemplateModel
    {
        public int ServerRoleId { get; set; }

        public int UserId { get; set; }

        public List<string> PfMailboxes { get; set; }

        /// <summary>
        /// UserName is the only property here with a validation attribute; its two strings go
        /// unchanged to LocalizedRequired.
        /// </summary>
        [LocalizedRequired("add-mailboxdb", "JS2")]
        public string UserName { get; set; }

        /// <summary>
        /// The mailbox database (its number in the role's list) assigned.
        /// </summary>
        public int MailboxDBId { get; set; }
    }
}
