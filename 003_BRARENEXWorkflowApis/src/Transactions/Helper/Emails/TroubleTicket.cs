/*
 * Gathers a trouble ticket's fields for an email, each string property marked with the placeholder
 * token it matches.
 */
#pragma warning disable CS1591
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using Attributes;

    public class TroubleTicket
    {
        /// <summary>
        /// The property is named Subject but its token is ticket_title, so the token, not the
        /// property name, ties it to a template.
        /// </summary>
        [SimpleEmailTag(Name = "{{ticket_title}}")]
        public string Subject { get; set; }

        [SimpleEmailTag(Name = "{{ticket_number}}")]
        public string TicketNumber { get; set; }

        [SimpleEmailTag(Name = "{{login_name}}")]
        public string LoginName { get; set; }

        /// <summary>
        /// Held as a string, so any date formatting happens before the value is set here.
        /// </summary>
        [SimpleEmailTag(Name = "{{issue_date}}")]
        public string IssueDate { get; set; }
        
        [SimpleEmailTag(Name = "{{ticket_priority}}")]
        public string Priority { get; set; }

        [SimpleEmailTag(Name = "{{ticket_category}}")]
        public string Category { get; set; }

        [SimpleEmailTag(Name = "{{ticket_status}}")]
        public string Status { get; set; }

        [SimpleEmailTag(Name = "{{ticket_access_url}}")]
        public string AccessUrl { get; set; }

        [SimpleEmailTag(Name = "{{ticket_details}}")]
        public string Details { get; set; }
    }
}
#pragma warning restore CS1591
