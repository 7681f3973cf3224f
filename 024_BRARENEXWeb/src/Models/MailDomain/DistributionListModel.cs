/*
 * Holds one distribution list for editing and display: ids for the list, its owner, a mailbox and
 * a mail domain, the mailbox and domain names, and the members both as one string and as a list.
 * Only the list name and the members string carry LocalizedRequired and go through
 * StringHelper.ValidateTextInput when set. Every other property stores what it is given, with ints
 * at 0 and references at null until assigned.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Models.MailDomain
{
    public class DistributionListModel : TemplateModel
    {
        private int _distributionListId;
        public int DistributionListId
        {
            get
            {
                return _distributionListId;
            }
            set
            {
                _distributionListId = value;
            }
        }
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
            get
            {
                return _mailBoxName;
            }
            set
            {
                _mailBoxName = value;
            }
        }

        private string _distributionListName;
        /// <summary>
        /// Required like Members below; both use the "distribution-list" group, with keys JS3 here
        /// and JS4 there.
        /// </summary>
        [LocalizedRequired("distribution-list", "JS3")]    
        public string DistributionListName
        {
            get { return _distributionListName; }
            // The setter keeps the result of StringHelper.ValidateTextInput, not the raw value, so
            // reading the property back may not return exactly what was assigned.
            set { _distributionListName = StringHelper.ValidateTextInput(value); }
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
        private string _mailDomainName;
        public string MailDomainName
        {
            get
            {
                return _mailDomainName;
            }
            set
            {
                _mailDomainName = value;
            }
        }
        /// <summary>
        /// Unlike Members, this list gets no text processing and stays null until assigned; nothing
        /// in this class keeps it in step with the Members string.
        /// </summary>
        private List<string> _membersList;
        public List<string> MembersList
        {
            get
            {
                return _membersList;
            }
            set
            {
                _membersList = value;
            }
        }
        private string _members;
        [LocalizedRequired("distribution-list", "JS4")]
        public string Members
        {
            get { return _members; }
            set { _members = StringHelper.ValidateTextInput(value); }
        }
    }
}
