/*
 * Returns a page of distribution lists with a record count and the mail domain id, on top of the
 * paging data from PaginationModel.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.MailDomain
{
    public class DistributionListsModel : PaginationModel
    {
        private IList<DistributionListModel> _distributionLists;
        public IList<DistributionListModel> DistributionLists
        {
            get
            {
                return _distributionLists;
            }
            set
            {
                _distributionLists = value;
            }
        }
        /// <summary>
        /// Set separately from DistributionLists and never derived from it, so it need not match
        /// the number of items in that list.
        /// </summary>
        private int _totalRecords;
        public int TotalRecords
        {
            get
            {
                return _totalRecords;
            }
            set
            {
                _totalRecords = value;
            }
        }
        private int _mailDomainId;
        public int MailDomainId
        {
            get
            {
                return _mailDomainId;
            }
            set
            {
                _mailDomainId = value;
            }
        }
    }
}
