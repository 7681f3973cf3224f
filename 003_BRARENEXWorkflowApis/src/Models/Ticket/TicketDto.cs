/*
 * Carries one support ticket between the API and its callers, adding ticket fields to those
 * inherited from StatsDto. Subject, Details and Category carry [Required], so model validation
 * rejects a ticket whose value for any of them is null or empty. All other fields are optional
 * when binding.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Ticket
{
    public class TicketDto : StatsDto
    {
        public int TicketId { get; set; }
        public string TicketNumber { get; set; }
        public int FromUserId { get; set; }
        public int ToUserId { get; set; }
        [Required]
        public string Subject { get; set; }
        [Required]
        public string Details { get; set; }
        public string TicketStatus { get; set; }
        [Required]
        public string Category { get; set; }
        public string Priority { get; set; }
        public DateTime IssueDate { get; set; }
        public DateTime DateModified { get; set; }
        public bool SendEmail { get; set; }
        public int ModifiedBy { get; set; }
        public int TotalResponses { get; set; }
        public string ClientName { get; set; }
        /// <summary>
        /// This is a count of attachments, not the attachments themselves.
        /// </summary>
        public int TicketAttachments { get; set; }
    }
}
