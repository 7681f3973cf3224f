using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for sending templated emails and filling in template tags.
    /// </summary>
    public interface IEmailHelperTransaction
    {
        /// <summary>
        /// ownerId defaults to 0 when the caller does not pass one.
        /// </summary>
        bool SendEmail(string emailTemplateName, int userId, object mailData, int ownerId = 0);
        /// <summary>
        /// Overload for callers that already hold the user details, with the same ownerId default.
        /// </summary>
        bool SendEmail(string emailTemplateName, UserDto userDetails, object mailData, int ownerId = 0);

        string ReplaceTempleteTags(string templeteBody, int userId, object mailData);

        /// <summary>
        /// Sends the user the text template of the code (by e-mail), to toEmail when it is given.
        /// </summary>
        bool SendTextEmailByCodeAndUser(EnumTextTemplateCode code, EnumTextTemplateType type, int userId, string toEmail = null);

        /// <summary>
        /// Sends a logged email again and records the try.
        /// </summary>
        StatusDto ResendEmail(int emailId);

        /// <summary>
        /// Sends an alert email: the template named by its Action (else its subject and its fields'
        /// values as the text) with its fields filled, to its address; kept in the sent-mail log
        /// when logEmail. False when it was not sent.
        /// </summary>
        bool SendEmail(EmailHelperDto emailHelperDto, bool logEmail);

        /// <summary>
        /// Sends the organization administrator a subscription's renewal reminder (its name, the message
        /// and its licences); kept in the sent-mail log. False when it was not sent.
        /// </summary>
        bool SendRenewReminder(string firstName, string lastName, string email, string subscriptionName, string renewMessage, int quantity);
    }
}
