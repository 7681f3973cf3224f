/*
 * Holds one mailbox's dashboard data, pairing its id with a details model and a statistics model;
 * none of these members are checked or given defaults.
 */
namespace BRARENEX.Web.Models.Exchange
{
    #region Namespaces

    using System.Web.Mvc;

    using Shared;

    #endregion Namespaces

    public class ExchangeMailboxDashboardModel : TemplateModel
    {
        #region Public Properties

        public int MailboxId { get; set; }

        public ExgMailboxModel MailboxDetails { get; set; }

        public ExchangeMailboxStatsModel MailboxStats { get; set; }

        #endregion Public Properties
    }
}
