/*
 * Declares the e-mail log: adding or updating, listing, reading and deleting entries, bulk
 * deletion by recipient, type or send date, and sending.
 */
using BRARENEX.Workflow.Apis.Models.Emails;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IEmailsTransaction
    {
        EmailDto AddUpdateEmail(EmailDto email);
        EmailsDto GetAllEmails(EmailsSearchDto emailsSearchDto);
        StatusDto DeleteEmail(int emailId, int apiUserId);
        EmailDto GetEmailDetails(int emailId);
        StatusDto DeleteSentToEmail(string toaddress, int apiUserId);
        StatusDto DeleteEmailType(string emailtype, int apiUserId);
        StatusDto DeleteSentBefore(System.DateTime sentbefore, int apiUserId);
        void SendEmails();
        /// <summary>
        /// Returns a list of unprocessed e-mails, sized by count.
        /// </summary>
        System.Collections.Generic.List<EmailsDto> GetUnProcessesdEmails(int count);
    }
}
