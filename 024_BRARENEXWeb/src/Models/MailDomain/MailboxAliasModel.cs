/*
 * Holds one mailbox alias: the owner, mail domain and mailbox ids, the alias address, and the
 * mailbox and domain names. Every string property with a setter passes its value through
 * StringHelper.ValidateTextInput. The read-only MailBoxDisplayName builds a full address from the
 * stored names.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Models.MailDomain
{
    public class MailboxAliasModel : TemplateModel
    {
        private int _ownerId;
        public int OwnerId
        {
            get
            {
                return _ownerId;
            }
            set
            {
                _ownerId = value;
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
        private string _emailAddress;
        /// <summary>
        /// Uses the same "distribution-list" group and JS3 key as DistributionListName in
        /// DistributionListModel.
        /// </summary>
        [LocalizedRequired("distribution-list", "JS3")]
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { _emailAddress = StringHelper.ValidateTextInput(value); }
        }
        private string _mailBoxName;
        public string MailBoxName
        {
            get { return _mailBoxName; }
            set { _mailBoxName = StringHelper.ValidateTextInput(value); }
        }
        private string _mailDomainName;
        public string MailDomainName
        {
            get { return _mailDomainName; }
            set { _mailDomainName = StringHelper.ValidateTextInput(value); }
        }
        public string MailBoxDisplayName
        {
            get
            {
                if (MailDomainId > ModelConstant.DEFAULT_INT_VALUE && !string.IsNullOrEmpty(MailBoxName))
                {
                    return MailBoxName + "@" + MailDomainName;
                }
                return default(string);
            }
        }
    }
}
