/*
 * Carries email search filters on top of PaginationModel's paging fields: owner, template, status,
 * subject, recipient, send date, retry count and type.
 */
namespace BRARENEX.Web.Models.Email
{
    using static BRARENEX.Web.Common.Localizer;
    using BRARENEX.Web.Models.Shared;
    using System;

    public class EmailSearchModel: PaginationModel
    {
        public int OwnerId { get; set; }
        public int EmailTemplateId { get; set; }
        public bool EmailStatus { get; set; }
        public string EMailSubject { get; set; }
        public string ToAddress { get; set; }
        public DateTime SentDate { get; set; }
        public int RetryCount { get; set; }
        public string EmailType { get; set; }

        /// <summary>
        /// Builds the display text in the same way as EmailModel, from the current EmailType on
        /// each read.
        /// </summary>
        public string EmailTypeDisplayName
        {
            get
            {
                return GetEnumDescription(EnumModel.EmailDisplayType.ToString(EmailType));
            }
        }    
    }
}
