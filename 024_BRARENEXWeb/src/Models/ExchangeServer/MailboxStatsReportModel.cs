/*
 * Carries fifteen integer totals for a mailbox report on top of the StatusModel base, with no
 * logic relating them to one another.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class MailboxStatsReportModel:StatusModel
    {
        public MailboxStatsReportModel()
        {
            
        }

        /// <summary>
        /// Nothing here enforces that the enabled and disabled totals add up to this count; each
        /// total is set on its own.
        /// </summary>
        public int TotalMailboxCount { get; set; }
        /// <summary>
        /// Sizes share the int type of the counts and this class fixes no unit for them.
        /// </summary>
        public int TotalMailboxSize { get; set; }
        public int TotalEnabledMailboxes { get; set; }
        public int TotalDisabledMailboxes { get; set; }
        public int TotalOWAEnabledMailboxes { get; set; }
        public int TotalIMAPEnabledMailboxes { get; set; }
        public int TotalMAPIEnabledMailboxes { get; set; }
        public int TotalPOPEnabldMailbxoes { get; set; }
        public int TotalActiveSyncMailboxes { get; set; }
        public int TotalArchiveMailboxes { get; set; }
        public int TotalArchiveMailboxSize { get; set; }
        public int TotalBBEnabledMailboxes { get; set; }
        public int TotalJournalMailboxes { get; set; }
        public int TotalPFMailboxes { get; set; }
        public int TotalADSyncMailboxes { get; set; }
    }
}
