/*
 * Holds ticket counts by status for statistics output. The ticket detail properties are marked to
 * be left out of data-contract serialization, so only the four counts go out with the inherited
 * status fields.
 */
using System;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class TroubleTicketsStatsDto : StatusDto
    {
        /// <summary>
        /// IgnoreDataMember makes DataContractSerializer, and other serializers that honour it,
        /// skip this and each marked property through TotalResponses. Code can still set and read
        /// them.
        /// </summary>
        [IgnoreDataMember]
        public int TicketId { get; set; }

        [IgnoreDataMember]
        public string TicketNumber { get; set; }

        [IgnoreDataMember]
        public int FromUserId { get; set; }

        [IgnoreDataMember]
        public int ToUserId { get; set; }

        [IgnoreDataMember]
        public int UserId { get; set; }

        [IgnoreDataMember]
        public string Subject { get; set; }

        [IgnoreDataMember]
        public string Details { get; set; }

        [IgnoreDataMember]
        public string TicketStatus { get; set; }

        [IgnoreDataMember]
        public string Category { get; set; }

        [IgnoreDataMember]
        public string Priority { get; set; }

        [IgnoreDataMember]
        public DateTime IssueDate { get; set; }

        [IgnoreDataMember]
        public DateTime DateModified { get; set; }

        [IgnoreDataMember]
        public bool SendEmail { get; set; }

        [IgnoreDataMember]
        public string ClientName { get; set; }

        [IgnoreDataMember]
        public string Flag { get; set; }

        [IgnoreDataMember]
        public int TotalResponses { get; set; }
        
        /// <summary>
        /// These four counts are the only properties declared here without the attribute, so they
        /// are the ones serialized.
        /// </summary>
        public int OpenTickets { get; set; }
        
        public int ClosedTickets { get; set; }

        public int PendingTickets { get; set; }

        public int TotalTickets { get; set; }
    }
}
