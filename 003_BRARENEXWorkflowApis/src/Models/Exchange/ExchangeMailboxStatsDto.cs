/*
 * Reports a mailbox's usage and logon figures alongside StatusDto's fields, with every value but
 * DiskUsedMB kept as text.
 */
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeMailboxStatsDto : StatusDto
    {
        public string ItemCount { get; set; }

        public string TotalItemSize { get; set; }

        public string DeletedItemCount { get; set; }

        public string TotalDeletedItemSize { get; set; }

        public string LastLogonTime { get; set; }

        public string LastLogoffTime { get; set; }

        public string Database { get; set; }

        public string StorageLimitStatus { get; set; }

        public string LastLoggedOnUserAccount { get; set; }
    
        public string LastMailboxLogonTime { get; set; }
        /// <summary>
        /// DiskUsedMB is the one numeric field, held as a double so fractions of a megabyte are
        /// kept, while the sizes above arrive as strings.
        /// </summary>
        public double DiskUsedMB { get; set; }
    }
}
