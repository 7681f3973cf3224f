/*
 * Carries paged search filters for mailbox aliases: mail domain and mailbox ids stored as given,
 * plus a mailbox name passed through StringHelper.ValidateTextInput when set, on top of the paging
 * data from PaginationModel.
 */
using System.Web;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.MailDomain
{
    public class MailboxAliasSearchModel : PaginationModel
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
        private int _mailBoxId;
        public int MailBoxId
        {
            get
            {
                return _mailBoxId;
            }
            set
            {
                _mailBoxId = value;
            }
        }
        private string _mailBoxName;
        public string MailBoxName
        {
            get { return _mailBoxName; }
            set { _mailBoxName = StringHelper.ValidateTextInput(value); }
        }
    }
}
