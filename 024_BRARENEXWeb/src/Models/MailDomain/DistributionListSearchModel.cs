/*
 * Carries the filters for a paged distribution-list search: a mail domain id and mailbox and list
 * name text, on top of the paging data from PaginationModel. Both text filters go through
 * StringHelper.ValidateTextInput when set, while the domain id is stored as given and stays 0
 * until assigned.
 */
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Models.MailDomain
{
    public class DistributionListSearchModel : PaginationModel
    {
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
        private string _mailBoxName;
        public string MailBoxName
        {
            get { return _mailBoxName; }
            set { _mailBoxName = StringHelper.ValidateTextInput(value); }
        }
        private string _distributionListName;
        public string DistributionListName
        {
            get { return _distributionListName; }
            set { _distributionListName = StringHelper.ValidateTextInput(value); }
        }
    }
}
