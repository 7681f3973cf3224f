using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A mailbox's usage as last read from Exchange (TotalItemSize in bytes).
    /// </summary>
    public class ExchangeMailboxStatistic : BusinessBaseObject
    {
        public int ExchangeMailboxStatisticId { get; set; }
        public int ExchangeMailboxId { get; set; }
        public long ItemCount { get; set; }
        public long TotalItemSize { get; set; }
        public DateTime? LastLogonTime { get; set; }
    }
}
