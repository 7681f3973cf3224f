using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// List page model; only UserName is checked as required here.
    /// </summary>
    public class ExgMailboxDatabasesModel : TemplateModel
    {

        IList<ExgMailboxDatabaseModel> mailboxDatabases;

        /// <summary>
        /// Not initialised, so it stays null until a caller assigns a list.
        /// </summary>
        public IList<ExgMailboxDatabaseModel> MailboxDatabases { get => mailboxDatabases; set => mailboxDatabases = value; }

        public int UserId { get; set; }

        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("add-mailboxdb", "JS2")]
        public string UserName { get; set; }

        /// <summary>
        /// Total across all pages, not the count of MailboxDatabases.
        /// </summary>
        public int TotalRecords { get; set; }

        public int ServerRoleId { get; set; }

        public bool ShowSelectionModeMessage { get; set; } = true;

        /// <summary>
        /// The database (its number in the role's list) the user's box was ticked or cleared for.
        /// </summary>
        public int mailboxDBId { get; set; }
        public bool Selected { get; set; }
    }
}
