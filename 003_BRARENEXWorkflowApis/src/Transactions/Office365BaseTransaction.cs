using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Helper.Emails;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Base for the mail tenant transactions; its public methods forward to TransactionBase helpers
    /// without adding any logic of their own.
    /// </summary>
    public class Office365BaseTransaction : TransactionBase
    {
        #region Transactions

        /// <summary>
        /// Backing field for EmailHelper, created on first read from DatabaseSetting unless the
        /// setter has supplied another instance first.
        /// </summary>
        private IEmailHelperTransaction _emailHelperTransaction;
        public IEmailHelperTransaction EmailHelper
        {
            // The assignment inside the getter keeps the instance it builds, so every later read
            // returns that same helper.
            get { return (_emailHelperTransaction = _emailHelperTransaction ?? new EmailHelperTransaction(DatabaseSetting)); }
            set { _emailHelperTransaction = value; }
        }

        #endregion Transactions

        /// <summary>
        /// To get default office365 tenant admin credentials
        /// </summary>
        public O365UserDto GetDefaultTenantAdminCredentials(int ownerId, int organizationId)
        {
            // Both the owner and the organization id go to the lookup, so the credentials depend
            // on the pair of ids, not on the owner alone.
            return GetAdminAuthDetails(ownerId, organizationId);
        }

        /// <summary>
        /// To send activity emails to the subscriber from admin (emails triggered from activity log like provision servers, updating DNS records, disconnecting server etc)
        /// </summary>
        /// <param name="ownerId">Owner Id</param>
        /// <param name="emailModel">Email model with required properties to construct email subject, body etc</param>
        /// <returns>StatusDto object which contains status and message whether the email has been sent to the subscriber or not</returns>
        public StatusDto SendActivityEmail(int ownerId, O365Activity emailModel)
        {
            // The send outcome comes back in the StatusDto rather than as an exception thrown from
            // this method.
            return SendActivity(ownerId, emailModel);
        }

        /// <summary>
        /// To get translated value of the key from the i8n resource files
        /// </summary>
        /// <param name="key">key to get translation i.e. Common_Descriptiom</param>
        public string GetTranslation(string key)
        {
            return Translate(key);
        }
    }
}
