using System.Collections.Generic;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// An archive database the organization's mailboxes may archive to (IsActive marks the mailbox's own).
    /// </summary>
    public class ExchangeDatabaseNamesModel
    {
        public string ArchiveName { get; set; }
        public bool IsActive { get; set; }
    }
}
