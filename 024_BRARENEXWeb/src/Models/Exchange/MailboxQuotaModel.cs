using System.Collections.Generic;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A mailbox's (or its archive's) quota: the size in MB the pages enter, and the warning and prohibit-send limits in bytes.
    /// </summary>
    public class MailboxQuotaModel
    {
        public int DataSize { get; set; }
        public long DataSizeBytes { get; set; }
        public long ProhibitDataSizeBytes { get; set; }
    }
}
