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

        /// <summary>
        /// The caller's token, passed on to the ticket service; filled on the server.
        /// </summary>
        [IgnoreDataMember]
        public string Token { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The search as the query string the ticket service's tickets are asked with.
        /// </summary>
        public string GetSearchCriteria()
        {
            return "?UserId=" + UserId + "&Flag=" + HttpUtility.UrlEncode(Flag) + "&TicketNumber=" + HttpUtility.UrlEncode(TicketNumber)
                + "&Subject=" + HttpUtility.UrlEncode(Subject) + "&TicketStatus=" + HttpUtility.UrlEncode(TicketStatus)
                + "&Category=" + HttpUtility.UrlEncode(Category) + "&CurrentPage=" + CurrentPage + "&PageSize=" + PageSize;
        }

        #endregion
    }
}
