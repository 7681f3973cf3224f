using System;
using BRARENEX.Web.Models.Email;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// All calls on the sent-email log return null, so delete and resend callers get no status to
    /// report.
    /// </summary>
    public class EmailsServiceClient : ServiceClientBase
    {
        public EmailsModel GetAllEmails(EmailSearchModel model)
        {
            return null;
        }

        public StatusModel DeleteEmail(int emailId)
        {
            return null;
        }

        public StatusModel DeleteSentToEmail(string toaddress)
        {
            return null;
        }

        public StatusModel DeleteEmailType(string emailtype)
        {
            return null;
        }

        public StatusModel DeleteAllEmails()
        {
            return null;
        }

        /// <summary>
        /// Only the date is passed, with no time zone adjustment here; the result is null for any
        /// date.
        /// </summary>
        public StatusModel DeleteSentBefore(DateTime sentbefore)
        {
            return null;
        }

        public EmailModel GetEmailDetail(int emailId)
        {
            return null;
        }

        public StatusModel ResendEmail(int emailId)
        {
            return null;
        }

        /// <summary>
        /// Returns null for every input, so callers must not assume a status comes back.
        /// </summary>
        public StatusModel SendMailForWebsiteCreation(MailForWebsiteCreationModel input)
        {
            return null;
        }
    }
}
