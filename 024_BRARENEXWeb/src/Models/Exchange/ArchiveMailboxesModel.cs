/*
 * Paging models for archive mailboxes: one carries a page of ArchiveMailboxModel items and the
 * total count, the other carries search paging narrowed to a mailbox.
 */
namespace BRARENEX.Web.Models.Exchange
{
    #region Using Directives

    using System.Collections.Generic;

    using BRARENEX.Web.Models.Shared;

    #endregion


    public class ArchiveMailboxesModel : PaginationModel
    {
        #region Public Properties

        public IList<ArchiveMailboxModel> ArchiveMailboxes { get; set; }

        public int TotalRecords { get; set; }

        #endregion
    }


    public class  ArchiveMailboxSearchModel: PaginationModel
    {
        /// <summary>
        /// Starts at -1, so a search bound without a mailbox id keeps -1 rather than 0.
        /// </summary>
        public int MailboxId {
            get;
            set;
        } = -1;
    }
}
