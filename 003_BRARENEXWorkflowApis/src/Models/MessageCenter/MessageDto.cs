/*
 * Carries one message-center message with its subject, details, priority, send date, recipients
 * and reply and email options, on top of the fields inherited from StatsDto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MessageCenter
{
    public class MessageDto : StatsDto
    {
        public int MessageId { get; set; }

        [Required]
        public string MessageSubject { get; set; }

        [Required]
        public string MessageDetails { get; set; }

        /// <summary>
        /// Validation accepts only priority ids 0, 1 or 2, both ends included; -1 or 3 fails model
        /// validation.
        /// </summary>
        [Range(0, 2)]
        public int MessagePriorityId { get; set; }
        public string MessagePriorityValue { get; set; }
        public DateTime MessageSentDate { get; set; }
        public bool AllowReply { get; set; }
        public bool SendEmail { get; set; }

        public int MessageIdentifier { get; set; }
        public string SendToUsers { get; set; }

        public int OwnerId { get; set; }
        public string UserName { get; set; }

        public bool MessageStatus { get; set; }

        /// <summary>
        /// Serializers that honor IgnoreDataMember skip Flag, so it never appears in the payload.
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }
        public int ToUserId { get; set; }

        public IList<int> SelectedUsersList { get; set; }
    }
}
