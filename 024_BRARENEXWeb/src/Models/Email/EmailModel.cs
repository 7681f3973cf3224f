/*
 * Holds one email's recipients, subject, body, type and send date, and adds read-only strings for
 * display that are derived through Localizer helpers. They are worked out again on every read, so
 * they always follow the current property values.
 */
namespace BRARENEX.Web.Models.Email
{
    using static BRARENEX.Web.Common.Localizer;
    using BRARENEX.Web.Models.Shared;
    using System;

    public class EmailModel : TemplateModel
    {
        public int EmailTemplateId { get; set; }
        public int EmailId { get; set; }
        public string ToAddress { get; set; }
        public DateTime SentDate { get; set; }
        public string CcAddress { get; set; }
        public string EmailType { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }

        /// <summary>
        /// Each Del getter passes GetCaption a lambda over one email property and returns the
        /// string it gives back.
        /// </summary>
        public string DelToAddress
        {
            get
            {
                return GetCaption(() => ToAddress);
            }
        }

        public string DelEmailType
        {
            get
            {
                return GetCaption(() => EmailType);
            }
        }

        public string DelSentDate
        {
            get
            {
                return GetCaption(() => SentDate);
            }
        }

        /// <summary>
        /// EmailType is first passed through EnumModel.EmailDisplayType.ToString, and that result
        /// then goes to GetEnumDescription.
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
