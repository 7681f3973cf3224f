using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A recipient a picker offers (a user or a location of the organization).
    /// </summary>
    public class MailboxRecipient
    {
        public int RecipientId { get; set; }

        public string DisplayName { get; set; }

        public string EmailAddress { get; set; }

        /// <summary>The recipient's primary SMTP address (the one its senders lists name it by).</summary>
        public string PrimarySmtpAddress { get; set; }

        /// <summary>The kind of the recipient's mailbox.</summary>
        public BRARENEX.Web.Common.Enums.UserTypes UserType { get; set; }

        /// <summary>1 where the recipient may send on the organization's behalf, else 0.</summary>
        public int IsSendPermission { get; set; }
    }

    /// <summary>
    /// One page of a recipient picker's grid: its tab (1 users, 2 locations) and the form it fills.
    /// </summary>
    public class MailboxRecipientsGrid : JQueryDataTableResult<MailboxRecipient>
    {
        public int IsUserTab { get; set; }

        public string FormId { get; set; }
    }

    public static class MailboxRecipientsGridExtensions
    {
        public static MailboxRecipientsGrid ToMailboxRecipientGridData(this IEnumerable<MailboxRecipient> recipients, UserMailboxRecipientsModel recipientsModel, int totalRecords, int totalDisplayed, int isUserTab, string formId, bool isEmpty, string emptyMessage)
        {
            return recipients.ToMailboxRecipientGridData(recipientsModel.DataTableObjectModel.JQueryDataTableParamModel, totalRecords, totalDisplayed, isUserTab, formId, isEmpty, emptyMessage);
        }

        public static MailboxRecipientsGrid ToMailboxRecipientGridData(this IEnumerable<MailboxRecipient> recipients, JQueryDataTableParamModel param, int totalRecords, int totalDisplayed, int isUserTab, string formId, bool isEmpty, string emptyMessage)
        {
            return new MailboxRecipientsGrid
            {
                sEcho = param == null ? null : param.sEcho,
                iTotalRecords = totalRecords,
                iTotalDisplayRecords = totalDisplayed,
                aaData = recipients.ToList(),
                IsEmpty = isEmpty,
                EmptyMessage = isEmpty ? emptyMessage : null,
                IsUserTab = isUserTab,
                FormId = formId
            };
        }
    }
}
