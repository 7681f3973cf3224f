/*
 * Carries one message reply as plain settable properties on top of TemplateModel: its ids, sender
 * and recipient, subject, body and sent time, with no logic of its own.
 */
using System;
using System.Web;

using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.MessageCenter
{
    public class MessageReplyModel : TemplateModel
    {
        public int MessageId { get; set; }

        public int ReplyId { get; set; }

        public int FromUserId { get; set; }

        public string FromUserName { get; set; }

        public int ToUserId { get; set; }

        public string ReplySubject { get; set; }

        public string ReplyDetails { get; set; }

        /// <summary>
        /// DateTime is a value type, so an unset ReplySentDate holds DateTime.MinValue, not null.
        /// </summary>
        public DateTime ReplySentDate { get; set; }

        public int ParentId { get; set; }

        private CaptionDelegate Caption { get; set; }
    }
}
