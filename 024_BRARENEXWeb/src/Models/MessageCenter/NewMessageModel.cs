/*
 * Holds one message as composed or listed: subject and details, priority id and display strings,
 * send date, reply and email flags, and recipient fields. Subject and details carry validation
 * attributes keyed to the "add-message" page, and DateSent renders MessageSentDate in the shared
 * long date format.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.MessageCenter
{
    public class NewMessageModel : TemplateModel
    {
        private Web.Common.Localizer.CaptionDelegate addmessage { get; set; }

        public int MessageId { get; set; }

        /// <summary>
        /// The attribute takes a page name and a key, here "add-message" and "JS0"; details below
        /// use "JS1" on the same page.
        /// </summary>
        [LocalizedRequired("add-message", "JS0")]
        public string MessageSubject { get; set; }

        [LocalizedRequired("add-message", "JS1")]
        public string MessageDetails { get; set; }

        public int MessagePriorityId { get; set; }

        public string MessagePriorityValue { get; set; }

        public DateTime MessageSentDate { get; set; }

        /// <summary>
        /// Kept out of data contract serialization because it is computed from MessageSentDate on
        /// each read, so only the date itself travels.
        /// </summary>
        [IgnoreDataMember]
        public string DateSent
        {
            get
            {
                return MessageSentDate.ToString(StaticDataConstant.LongDateFormat);
            }
        }

        public bool AllowReply { get; set; }

        public bool SendEmail { get; set; }

        public int MessageIdentifier { get; set; }

        public bool MessageStatus { get; set; }

        public string SendToUsers { get; set; }

        public int ToUserId { get; set; }
        public IList<int> SelectedUsersList { get; set; }

        public string DisplayStatus { get; private set; }

        public string DisplayStatusBatch { get; private set; }

        public string UserName { get; set; }

        public string MessagePriorityDisplayValue { get; private set; }

        public string MessagePriorityDisplayString { get; private set; }
    }
}
