/*
 * Carries a mailbox's out-of-office settings on top of the shared StatusDto fields: switches for
 * the auto reply, a time limit and an external reply, plus the message texts, audience and the
 * window they cover.
 */
using System;
using System.Web.Mvc;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeMailboxOutOfOfficeDto : StatusDto
    {
        public int MailboxId { get; set; }

        public bool EnableAutoReply { get; set; }

        public bool SetLimit { get; set; }

        public bool SendExternalMessage { get; set; }

        public string AutoReplyState { get; set; }

        /// <summary>
        /// The RequiredIf arguments make EnableAutoReply equal to true the condition for this text,
        /// and AllowHtml lets MVC binding accept markup here without rejecting it at request
        /// validation.
        /// </summary>
        [RequiredIf("EnableAutoReply", Operator.EqualTo, true, "10000000")]
        [AllowHtml]
        public string InternalMessage { get; set; }

        /// <summary>
        /// The same pairing applies to the external text, keyed on SendExternalMessage instead.
        /// </summary>
        [RequiredIf("SendExternalMessage", Operator.EqualTo, true, "10000000")]
        [AllowHtml]
        public string ExternalMessage { get; set; }

        public string ExternalAudience { get; set; }

        public DateTime StartDateTime { get; set; }

        public DateTime EndDateTime { get; set; }
    }
}
