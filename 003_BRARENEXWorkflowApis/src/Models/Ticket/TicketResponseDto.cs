/*
 * Holds one reply on a ticket, tied to it by TicketId; only Details is required, so a response
 * without a title or responder still passes validation.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.ComponentModel.DataAnnotations;

    namespace BRARENEX.Workflow.Apis.Models.Ticket
    {
        public class TicketResponseDto:StatusDto
        {
            public int TicketResponseId { get; set; }
            public int TicketId { get; set; }
            public string ResponseTitle { get; set; }
            public string ResponderName { get; set; }
            [Required]
            public string Details { get; set; }
            public int ResponderId { get; set; }
            public DateTime DateAdded { get; set; }
            public bool IsEscalated { get; set; }
        }
    }
