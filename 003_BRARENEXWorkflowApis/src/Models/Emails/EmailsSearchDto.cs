/*
 * Carries email search filters on top of the paging fields inherited from PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;

namespace BRARENEX.Workflow.Apis.Models.Emails
{
    public class EmailsSearchDto : PaginationDto
    {
        #region Public properties

        public int OwnerId { get; set; }
        public int EmailTemplateId { get; set; }
        /// <summary>
        /// Value types cannot be null, so an unset EmailStatus reads false, ids and RetryCount read
        /// 0, and dates read DateTime.MinValue.
        /// </summary>
        public bool EmailStatus { get; set; }
        public string EMailSubject { get; set; }
        public string ToAddress { get; set; }
        public DateTime SentDate { get; set; }
        public int RetryCount { get; set; }
        public string EmailType { get; set; }
        public DateTime LessThanSentDate { get; set; }

        #endregion Public properties

        public EmailsSearchDto()
        {
        }
    }
}
