/*
 * Holds one mailbox's statistics as text (item and deleted-item counts and sizes, last logon and
 * logoff times, database, storage limit status and last logged-on account), added to whatever
 * StatusModel carries.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangeMailboxStatsModel : StatusModel
    {
        /// <summary>
        /// Counts, sizes and times are all strings, so the model never parses or formats them; each
        /// property returns exactly the text last set, or null if none was.
        /// </summary>
        private string _ItemCount;
        private string _TotalItemSize;
        private string _DeletedItemCount;
        private string _TotalDeletedItemSize;
        private string _LastLogonTime;
        private string _LastLogoffTime;
        private string _Database;

        private string _StorageLimitStatus;
        private string _LastLoggedOnUserAccount;

        public string ItemCount { get => _ItemCount; set => _ItemCount = value; }
        public string TotalItemSize { get => _TotalItemSize; set => _TotalItemSize = value; }
        public string DeletedItemCount { get => _DeletedItemCount; set => _DeletedItemCount = value; }
        public string TotalDeletedItemSize { get => _TotalDeletedItemSize; set => _TotalDeletedItemSize = value; }
        public string LastLogonTime { get => _LastLogonTime; set => _LastLogonTime = value; }
        public string LastLogoffTime { get => _LastLogoffTime; set => _LastLogoffTime = value; }
        public string Database { get => _Database; set => _Database = value; }
        public string StorageLimitStatus { get => _StorageLimitStatus; set => _StorageLimitStatus = value; }
        public string LastLoggedOnUserAccount { get => _LastLoggedOnUserAccount; set => _LastLoggedOnUserAccount = value; }

    }
}
