using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Ticket
{
    /// <summary>
    /// Ticket filter fields plus the paging inherited from PaginationDto.
    /// </summary>
    public class TicketSearchDto : PaginationDto
    {
        #region Ctor

        public TicketSearchDto()
        {
        }

        #endregion

        #region Properties

        public string TicketNumber { get; set; }

        public string Subject { get; set; }

        public string TicketStatus { get; set; }

        public string Category { get; set; }

        public string Flag { get; set; }

        /// <summary>
        /// Serializers honouring IgnoreDataMember skip this, so a client-sent value is not read;
        /// fill it on the server.
        /// </summary>
        [IgnoreDataMember]
        public int UserId { get; set; }

        #endregion
    }
}
