/*
 * Carries one message thread to a view: the original message's owner, subject, details, send date
 * and priority, the replies under it, and the users it was sent to. DateSent is not stored but
 * formats MessageSentDate with the shared long date pattern on each read, so it always follows the
 * current date value.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.MessageCenter
{
    public class MessageRepliesModel : TemplateModel
    {
        private Web.Common.Localizer.CaptionDelegate messagereplylist { get; set; }

        public IList<MessageReplyModel> MessageReplies { get; set; }

        public IList<MessageSentToUsersModel> MessageSentToUsers { get; set; }

        public int MessageId { get; set; }

        public int OwnerId { get; set; }

        public string OwnerName { get; set; }

        public bool AllowReply { get; set; }

        public string SendToUsers { get; set; }

        public int LogedInUserId { get; set; }

        public string MessageSubject { get; set; }

        public string MessageDetails { get; set; }

        public DateTime MessageSentDate { get; set; }

        /// <summary>
        /// An unset MessageSentDate yields DateTime.MinValue in this format rather than an empty
        /// string.
        /// </summary>
        public string DateSent
        {
            get
            {
                return MessageSentDate.ToString(StaticDataConstant.LongDateFormat);
            }
        }

        public bool ShowAsList { get; set; }

        public int MessagePriorityId { get; set; }

        public bool MessageStatus { get; set; }

        public string DisplayStatus { get; private set; }

        public string MessagePriorityValue { get; private set; }
    }
}
