/*
 * Adds organization and mailbox ids and a FilterType to the paging it inherits. FilterType is a
 * bool here, though it is a string in the membership model.
 */
namespace BRARENEX.Web.Models.Exchange
{
    #region Namespaces

    using System.Web.Mvc;

    using Shared;

    #endregion Namespaces

    public class ExchangeMemberShipSearchModel : PaginationModel
    {
        #region Public Properties

        public bool FilterType { get; set; }

        public int OrganizationId { get; set; }

        public int MailboxId { get; set; }

        #endregion Public Properties
    }
}
