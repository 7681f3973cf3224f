/*
 * Describes one email: its addresses, subject, body, template and type, sending status, retry
 * count and error text. It inherits the delivery settings and status fields, so one object carries
 * both the message and the SMTP settings that go with it. It also has the inherited FromAddress
 * alongside its own FromEmailAddress.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Emails
{
    public class EmailDto : EmailDeliverySettingsDto
    {
        #region Public properties

        public int EmailId { get; set; }
        public string ToAddress { get; set; }
        public string FromEmailAddress { get; set; }
        public string EMailSubject { get; set; }
        public string EmailType { get; set; }
        public int EmailTemplateId { get; set; }
        public bool EmailStatus { get; set; }
        public int RetryCount { get; set; }
        public DateTime SentDate { get; set; }
        public int OwnerId { get; set; }
        public string CcAddress { get; set; }
        public string BccAddress { get; set; }
        public string EmailBody { get; set; }
        public string EmailErrorDescription { get; set; }
        /// <summary>
        /// IgnoreDataMember keeps ApiUserId out of data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public bool IsRetryReset { get; set; }
        public int EmailTypeId { get; set; }
        /// <summary>
        /// The sender's full name (first and last name of the owner).
        /// </summary>
        public string FromFullName { get; set; }
        /// <summary>
        /// Further users and addresses the email goes to, and those to remove from it.
        /// </summary>
        public List<int> AdditionalEmailUserIds { get; set; }
        public List<int> DeletedAdditionalEmailUserIds { get; set; }
        public List<string> AdditionalEmailsToAddresses { get; set; }
        public List<string> DeletedAdditionalEmailsToAddresses { get; set; }

        /// <summary>
        /// The empty constructor leaves all four lists null, so callers must create them before
        /// adding items.
        /// </summary>
        public EmailDto()
        {
        }

        #endregion Public properties
    }
}
