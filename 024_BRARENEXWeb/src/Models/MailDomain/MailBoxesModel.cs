/*
 * One page of mailbox models for a mail domain, with the total record count beside the inherited
 * paging fields.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.MailDomain
{
    public class MailBoxesModel:PaginationModel
    {
        public MailBoxesModel()
        {
        }

        /// <summary>
        /// Stays null until a caller assigns it, because the constructor sets nothing.
        /// </summary>
        public IList<MailBoxModel> MailBoxes { get; set; }
 
        public int TotalRecords { get; set; }

        public int MailDomainId { get; set; }
    }
}
