using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MessageCenter
{
    /// <summary>
    /// Message Replies List
    /// </summary>
    public class MessageRepliesDto : StatusDto
    {
        /// <summary>
        /// The collections stay null until they are assigned; callers must check for null as well
        /// as for an empty list.
        /// </summary>
        private IList<MessageReplyDto> _messageReplies;
        private IList<MessageSentToUsersDto> _messageSentToUsers;
        private int _messageId;
        private int _ownerId;
        private string _ownerName;
        private bool _allowReply;
        private string _messageSubject;
        private string _messageDetails;
        private int _messagePriorityId;
        /// <summary>
        /// When it is not set, this is DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _messageSentDate;
        private bool _messageStatus;
        /// <summary>
        /// Kept apart from the list sizes, so it can count more records than are sent in one
        /// response; nothing here checks that it matches them.
        /// </summary>
        private int _totalRecords;
        /// <summary>
        /// The same recipient information may also be present in MessageSentToUsers; this class
        /// does not keep the two in agreement.
        /// </summary>
        private string _sendToUsers;

        /// <summary>
        /// Gets or sets the message replies.
        /// </summary>
        /// <value>
        /// The message replies.
        /// </value>
		public IList<MessageReplyDto> MessageReplies
        {
            get => _messageReplies;
            set => _messageReplies = value;
        }

        /// <summary>
        /// Gets or sets the message sent to users.
        /// </summary>
        /// <value>
        /// The message sent to users.
        /// </value>
		public IList<MessageSentToUsersDto> MessageSentToUsers
        {
            get => _messageSentToUsers;
            set => _messageSentToUsers = value;
        }

        /// <summary>
        /// Gets or sets the message id.
        /// </summary>
        /// <value>
        /// The message id.
        /// </value>
		public int MessageId
        {
            get => _messageId;
            set => _messageId = value;
        }

        /// <summary>
        /// Gets or sets the owner id.
        /// </summary>
        /// <value>
        /// The owner id.
        /// </value>
		public int OwnerId
        {
            get => _ownerId;
            set => _ownerId = value;
        }

        /// <summary>
        /// Gets or sets the name of the owner.
        /// </summary>
        /// <value>
        /// The name of the owner.
        /// </value>
		public string OwnerName
        {
            get => _ownerName;
            set => _ownerName = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow reply].
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow reply]; otherwise, <c>false</c>.
        /// </value>
		public bool AllowReply
        {
            get => _allowReply;
            set => _allowReply = value;
        }

        /// <summary>
        /// Gets or sets the message subject.
        /// </summary>
        /// <value>
        /// The message subject.
        /// </value>
		public string MessageSubject
        {
            get => _messageSubject;
            set => _messageSubject = value;
        }

        /// <summary>
        /// Gets or sets the message details.
        /// </summary>
        /// <value>
        /// The message details.
        /// </value>
		public string MessageDetails
        {
            get => _messageDetails;
            set => _messageDetails = value;
        }

        /// <summary>
        /// Gets or sets the message priority id.
        /// </summary>
        /// <value>
        /// The message priority id.
        /// </value>
		public int MessagePriorityId
        {
            get => _messagePriorityId;
            set => _messagePriorityId = value;
        }

        /// <summary>
        /// Gets or sets the message sent date.
        /// </summary>
        /// <value>
        /// The message sent date.
        /// </value>
		public DateTime MessageSentDate
        {
            get => _messageSentDate;
            set => _messageSentDate = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [message status].
        /// </summary>
        /// <value>
        /// <c>true</c> if [message status]; otherwise, <c>false</c>.
        /// </value>
		public bool MessageStatus
        {
            get => _messageStatus;
            set => _messageStatus = value;
        }

        /// <summary>
        /// Gets or sets the total Messages
        /// </summary>
        /// <value>
        /// The messages.
        /// </value>
		public int TotalRecords
        {
            get => _totalRecords;
            set => _totalRecords = value;
        }

        /// <summary>
        /// Gets or sets the send to users.
        /// </summary>
        /// <value>
        /// The send to users.
        /// </value>
		public string SendToUsers
        {
            get => _sendToUsers;
            set => _sendToUsers = value;
        }
    }
}
