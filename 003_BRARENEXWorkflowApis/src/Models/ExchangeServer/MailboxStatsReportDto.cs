using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// Mailbox report totals, all held as int, so size totals wrap or fail if a sum passes
    /// int.MaxValue. Each property name, misspellings included, is a serialized field name, and
    /// renaming changes the contract.
    /// </summary>
    public class MailboxStatsReportDto : StatusDto
    {
        /// <summary>
        /// Gets or sets TotalMailboxCount
        /// </summary>
        public int TotalMailboxCount { get; set; }
  
        /// <summary>
        /// Gets or sets TotalMailboxSize
        /// </summary>
        public int TotalMailboxSize { get; set; }
  
        /// <summary>
        /// Gets or sets TotalEnabledMailboxes
        /// </summary>
        public int TotalEnabledMailboxes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalDisabledMailboxes
        /// </summary>
        public int TotalDisabledMailboxes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalOWAEnabledMailboxes
        /// </summary>
        public int TotalOWAEnabledMailboxes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalIMAPEnabledMailboxes
        /// </summary>
        public int TotalIMAPEnabledMailboxes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalMAPIEnabledMailboxes
        /// </summary>
        public int TotalMAPIEnabledMailboxes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalPOPEnabldMailbxoes
        /// </summary>
        public int TotalPOPEnabldMailbxoes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalActiveSyncMailboxes
        /// </summary>
        public int TotalActiveSyncMailboxes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalArchiveMailboxes
        /// </summary>
        public int TotalArchiveMailboxes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalArchiveMailboxSize
        /// </summary>
        public int TotalArchiveMailboxSize { get; set; }
  
        /// <summary>
        /// Gets or sets TotalBBEnabledMailboxes
        /// </summary>
        public int TotalBBEnabledMailboxes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalJournalMailboxes
        /// </summary>
        public int TotalJournalMailboxes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalPFMailboxes
        /// </summary>
        public int TotalPFMailboxes { get; set; }
  
        /// <summary>
        /// Gets or sets TotalADSyncMailboxes
        /// </summary>
        public int TotalADSyncMailboxes { get; set; }
    }
}
