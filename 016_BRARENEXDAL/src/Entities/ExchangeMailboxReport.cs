using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// One message-tracking row of an Exchange mailbox report; PageIndex, PageSize and SortExpression are the paged search criteria.
    /// </summary>
    public class ExchangeMailboxReport : BusinessBaseObject
    {
        public int ExchangeMailboxReportId { get; set; }
        public int CustomerID { get; set; }
        public string MessageId { get; set; }
        public string Subject { get; set; }
        public string Status { get; set; }
        public string FromAddress { get; set; }
        public string RecipientAddress { get; set; }
        public string ServerHostName { get; set; }
        public string ServerIp { get; set; }
        public string LocalIp { get; set; }
        public string RemoteIp { get; set; }
        public DateTime EventTime { get; set; }
        public DateTime SendTime { get; set; }
        public DateTime ReceiveTime { get; set; }
        public int DeliveryTime { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string SortExpression { get; set; }
    }
}
