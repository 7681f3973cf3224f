using System.Text;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    /// <summary>
    /// Every member here is a fixed return: both sends report success without sending, and lookups
    /// and tag replacement give null or zero.
    /// </summary>
    public class EmailHelperTransaction : TransactionBase, IEmailHelperTransaction
    {
        private IErrorLogTransaction _errorLogTransaction;
        private IEmailTemplateTransaction _emailTemplateTransaction;
        private IEmailsTransaction _emailsTransaction;
        private IUserTransaction _userTransaction;
        private IHcConfigurationsTransaction _configurationsTransaction;
        /// <summary>
        /// The four property setters discard the value and the getters always return null, so
        /// injecting through them has no effect.
        /// </summary>
        public IEmailTemplateTransaction EmailTemplatesTransaction
        {
            get { return null; }
            set { }
        }
        public IEmailsTransaction EmailTransaction
        {
            get { return null; }
            set { }
        }
        public IUserTransaction UsersTransaction
        {
            get { return null; }
            set { }
        }
        public IHcConfigurationsTransaction ConfigurationsTransaction
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// Always returns true, whatever template name, user id, data or owner id is passed, so
        /// callers cannot detect a failed send.
        /// </summary>
        public bool SendEmail(string emailTemplateName, int userId, object mailData, int ownerId = 0)
        {
            return true;
        }
        public bool SendEmail(string emailTemplateName, UserDto userDetails, object mailData, int ownerId = 0)
        {
            return true;
        }
        private string GetEmailSettingByStoreId(int id)
        {
            return null;
        }
        private int GetLocalCustomerId(string emailAddress)
        {
            return 0;
        }
        private StringBuilder ResplaceparamterByPropertiesName(StringBuilder sb, object model, string rootModelName)
        {
            return null;
        }
        private string GetSAssignedUserProfileImagePath(string imagePath)
        {
            return null;
        }
        private string ReplaceAttributeStatement(StringBuilder result, string rootModelName, string functionPart)
        {
            return null;
        }
        /// <summary>
        /// Always returns null, not the template body, so callers must handle null before using the
        /// result.
        /// </summary>
        public string ReplaceTempleteTags(string templeteBody, int userId, object mailData)
        {
            return null;
        }

        /// <summary>
        /// Sends the template named after the code, with the address to send to as mail data.
        /// </summary>
        public bool SendTextEmailByCodeAndUser(EnumTextTemplateCode code, EnumTextTemplateType type, int userId, string toEmail = null)
        {
            return SendEmail(code.ToString(), userId, new { ToEmail = toEmail });
        }
    }
}
