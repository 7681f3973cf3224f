/*
 * Resends emails that have not been processed yet. It fetches pages of unprocessed emails, capped
 * by the resend limit constant, flattens them, and passes each email id to the helper to resend.
 * Any exception stops the loop, is written to both the error log and the logger, and comes back as
 * a failed status carrying the exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.Emails;
using BRARENEX.Workflow.Apis.Helpers;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class EmailServicesTransaction : ServicesBaseTransaction, IEmailServicesTransaction
    {
        public EmailServicesTransaction(IEmailsTransaction emailTransaction, IErrorLogTransaction errorLog, IEmailHelperTransaction emailHelper)
        {
            EmailTransaction = emailTransaction;
            ErrorLog = errorLog;
            EmailHelper = emailHelper;
        }
        /// <summary>
        /// The outgoing mail code each email is sent through (its owner's delivery settings, else the host's).
        /// </summary>
        public IEmailHelperTransaction EmailHelper { get; set; }
        public IEmailsTransaction EmailTransaction { get; set; }
        public IErrorLogTransaction ErrorLog { get; set; }
        public StatusDto SendEmails()
        {
            try
            {
                // The result is a list of pages, and each page holds its own Emails collection.
                List<EmailsDto> unProcessedEmails = EmailTransaction.GetUnProcessesdEmails(WorkflowConstants.RESEND_EMAIL_LIMIT);
                // SelectMany flattens every page into one sequence, so an empty result sends
                // nothing and still reports success.
                foreach (var email in unProcessedEmails.SelectMany(page => page.Emails))
                {
                    EmailHelper.ResendEmail(email.EmailId);
                }
                return new StatusDto { IsSuccess = true };
            }
            catch (Exception ex)
            {
                // Emails resent before a throwing one are not undone, so a failed status can
                // follow partial work.
                ErrorLog.AddNewErrorLog(new ErrorLogDto(), ex);
                Logger.log(LogLevelType.ERROR, ex);

                return new StatusDto { IsSuccess = false, ErrorDesc = ex.Message };
            }
        }
    }
}
