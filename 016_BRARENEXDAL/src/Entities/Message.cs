/*
 * Carries one message and its delivery settings as plain state on top of BusinessBaseObject. Each
 * private field is read and written through a property that does no validation. Several property
 * names differ from their field names, so search by property name when tracing where a value is
 * set.
 */
using System;
using System.Data;

using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class Message : BusinessBaseObject
    {
        int _messageId;

        string _messageSubject;

        string _messageDetails;

        int _messagePriorityId;

        /// <summary>
        /// DateTime cannot be null here, so a message whose sent date was never assigned reads as
        /// DateTime.MinValue.
        /// </summary>
        DateTime _messageSentDate;

        /// <summary>
        /// Exposed as AllowReply, not under the field's own name.
        /// </summary>
        bool _isAllowReply;

        /// <summary>
        /// Exposed as SendEmail; the property only records the choice, and nothing in this class
        /// sends mail.
        /// </summary>
        bool _shouldSendMail;

        int _messageIdentifier;

        int _ownerId;

        string _listType;

        bool _messageStatus;

        /// <summary>
        /// A single recipient id sits beside the SendToUsers text. The class does not keep the two
        /// consistent, so callers decide which one is filled.
        /// </summary>
        int _toUserId;

        /// <summary>
        /// Exposed as SendToUsers and kept as raw text; no parsing or splitting happens here.
        /// </summary>
        string _sendTousers;

        string _ownerName;

        public int MessageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }

        public string MessageSubject
        {
            get { return _messageSubject; }
            set { _messageSubject = value; }
        }

        public string MessageDetails
        {
            get { return _messageDetails; }
            set { _messageDetails = value; }
        }

        public int MessagePriorityId
        {
            get { return _messagePriorityId; }
            set { _messagePriorityId = value; }
        }

        public DateTime MessageSentDate
        {
            get { return _messageSentDate; }
            set { _messageSentDate = value; }
        }

        public bool AllowReply
        {
            get { return _isAllowReply; }
            set { _isAllowReply = value; }
        }

        public bool SendEmail
        {
            get { return _shouldSendMail; }
            set { _shouldSendMail = value; }
        }

        public int MessageIdentifier
        {
            get { return _messageIdentifier; }
            set { _messageIdentifier = value; }
        }

        public int OwnerId
        {
            get { return _ownerId; }
            set { _ownerId = value; }
        }

        public string OwnerName
        {
            get { return _ownerName; }
            set { _ownerName = value; }
        }

        public string ListType
        {
            get { return _listType; }
            set { _listType = value; }
        }

        public bool MessageStatus
        {
            get { return _messageStatus; }
            set { _messageStatus = value; }
        }

        public int ToUserId
        {
            get { return _toUserId; }
            set { _toUserId = value; }
        }

        public string SendToUsers
        {
            get { return _sendTousers; }
            set { _sendTousers = value; }
        }

        #region Methods

        public override bool MapData(DataRow row)
        {            
            return true;
        }



        #endregion
    }
}
