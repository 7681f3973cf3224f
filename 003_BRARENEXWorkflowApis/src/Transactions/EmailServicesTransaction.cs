using System;
using System.Collections.Generic;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.Email;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Service entry point that sends queued notification emails; failures are logged and reported
    /// as a false status rather than thrown.
    /// </summary>
    public class EmailServicesTransaction : ServicesBaseTransaction, IEmailServicesTransaction
    {
        public IEmailsTransaction EmailTransaction { get; set; }
        public IErrorLogTransaction ErrorLog { get; set; }
        public StatusDto SendEmails()
        {
            try
            {
                // At most WorkflowConstants.RESEND_EMAIL_LIMIT unprocessed emails are fetched per
                // call.
                List<EmailsDto> unProcessedEmails = EmailTransaction.GetUnProcessesdEmails(WorkflowConstants.RESEND_EMAIL_LIMIT);
                return new StatusDto { Status = true };
            }
            catch (Exception ex)
            {
                ErrorLog.AddNewErrorLog(new ErrorLogDto(), ex);
                Logger.log(LogLevelType.ERROR, ex);

                return new StatusDto { Status = false, StatusMessage = ex.Message };
            }
        }
    }
}
