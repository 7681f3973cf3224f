using System;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MessageCenter
{
    /// <summary>
    /// Message Reply List
    /// </summary>
    public class MessageReplyDto : StatsDto
    {
        /// <summary>
        /// Plain backing fields with no logic; every property reads and writes its field directly,
        /// so values are stored as given without trimming or checks.
        /// </summary>
        private int _replyId;
        private int _messageId;
        private int _fromUserId;
        private string _fromUserName;
        private int _toUserId;
        private string _replySubject;
        private string _replyDetails;
        private DateTime _replySentDate;
        private int _parentId;
        private string _sendToUsers;

        /// <summary>
        /// Gets or sets the reply id.
        /// </summary>
        /// <value>
        /// The reply id.
        /// </value>
		public int ReplyId
        {
            // No validation attribute here, so zero is accepted and can stand for a reply that has
            // not been stored yet.
            get => _replyId;
            set => _replyId = value;
        }

        /// <summary>
        /// Gets or sets the message id.
        /// </summary>
        /// <value>
        /// The message id.
        /// </value>
        [Attributes.Validation.NonZero]
		public int MessageId
        {
            // The NonZero attribute rejects zero during model validation, because a reply has to
            // be tied to an existing message.
            get => _messageId;
            set => _messageId = value;
        }

        /// <summary>
        /// Gets or sets from user id.
        /// </summary>
        /// <value>
        /// From user id.
        /// </value>
		public int FromUserId
        {
            get => _fromUserId;
            set => _fromUserId = value;
        }

        /// <summary>
        /// Gets or sets the name of from username.
        /// </summary>
        /// <value>
        /// The name of from username.
        /// </value>
		public string FromUserName
        {
            // Display name held next to the id; nothing here keeps the two consistent.
            get => _fromUserName;
            set => _fromUserName = value;
        }

        /// <summary>
        /// Gets or sets to user id.
        /// </summary>
        /// <value>
        /// To user id.
        /// </value>
		public int ToUserId
        {
            get => _toUserId;
            set => _toUserId = value;
        }

        /// <summary>
        /// Gets or sets the subject of the reply.
        /// </summary>
        /// <value>
        /// The subject of the reply.
        /// </value>
		public string ReplySubject
        {
            get => _replySubject;
            set => _replySubject = value;
        }

        /// <summary>
        /// Gets or sets the detail of the reply.
        /// </summary>
        /// <value>
        /// The detail of the reply.
        /// </value>
        [Required]
		public string ReplyDetails
        {
            // Required fails on null and, by default, on empty or whitespace-only text, so a reply
            // needs some body.
            get => _replyDetails;
            set => _replyDetails = value;
        }

        /// <summary>
        /// Gets or sets the sent date of the reply.
        /// </summary>
        /// <value>
        /// The sent date of the reply.
        /// </value>
		public DateTime ReplySentDate
        {
            // A value type: when no date is supplied it stays DateTime.MinValue rather than null.
            get => _replySentDate;
            set => _replySentDate = value;
        }

        /// <summary>
        /// Gets or sets the parent id of the reply.
        /// </summary>
        /// <value>
        /// The parent id of the reply.
        /// </value>
		public int ParentId
        {
            // An int with no attribute, so zero is accepted and passes as valid.
            get => _parentId;
            set => _parentId = value;
        }

        /// <summary>
        /// Gets or sets the send to users.
        /// </summary>
        /// <value>
        /// The send to users.
        /// </value>
		public string SendToUsers
        {
            // A single string, not a list; its format is defined by whatever fills it, not by this
            // class.
            get => _sendToUsers;
            set => _sendToUsers = value;
        }
    }
}
