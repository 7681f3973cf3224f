using System.Reflection;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Helper;
using BRARENEX.Workflow.Apis.Transactions.Helper.Emails;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Base for the mail tenant transactions; its public methods forward to the helpers below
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
            get { return (_emailHelperTransaction = _emailHelperTransaction ?? new EmailHelperTransaction()); }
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

        #region Helpers

        /// <summary>
        /// The organization's global administrator among its Office 365 users (of the owner given), or null.
        /// </summary>
        protected O365UserDto GetAdminAuthDetails(int ownerId, int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var admin = scope.Repository<O365User>().FirstOrDefault(u => u.OrganizationId == organizationId && u.OwnerId == ownerId && u.IsGlobalAdmin && !u.IsDeleted);
                return admin == null ? null : new O365UserDto
                {
                    O365UserId = admin.O365UserId,
                    UserName = admin.UserName,
                    DisplayName = admin.DisplayName,
                    Password = admin.Password,
                    FirstName = admin.FirstName,
                    LastName = admin.LastName,
                    OrganizationId = admin.OrganizationId,
                    OrganizationName = admin.OrganizationName,
                    MSOLId = admin.MSOLId,
                    MailDomainName = admin.MailDomainName,
                    EmailAddress = admin.UserPrincipalName,
                    OwnerId = admin.OwnerId
                };
            }
        }

        /// <summary>
        /// Sends the activity email (template O365Activity) to the owner.
        /// </summary>
        protected StatusDto SendActivity(int ownerId, O365Activity emailModel)
        {
            var sent = EmailHelper.SendEmail(nameof(O365Activity), ownerId, emailModel, ownerId);
            return new StatusDto { IsSuccess = sent, Message = sent ? Messages.Success : Messages.Failure };
        }

        /// <summary>
        /// The text of the key among the back end's messages, or the key itself when it has none.
        /// </summary>
        protected string Translate(string key)
        {
            var text = typeof(Messages).GetField(key ?? string.Empty, BindingFlags.Public | BindingFlags.Static);
            return text == null ? key : (string)text.GetValue(null);
        }

        #endregion Helpers
    }
}
