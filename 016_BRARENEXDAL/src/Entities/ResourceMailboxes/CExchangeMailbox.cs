using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A mailbox as the Exchange server holds it (ExchangeMailboxId), for the resource that owns
    /// it; its settings rows are its UserMailboxSettings. MarkForDelete 1 is a deleted row.
    /// </summary>
    public partial class CExchangeMailbox
    {
        private List<CExchangeMailboxUserMailboxSetting> _userMailboxSettings;

        [Key]
        public int ExchangeMailboxId { get; set; }
        public int ResourceId { get; set; }
        public string UsrPrincipalName { get; set; }
        public string DisplayName { get; set; }
        public MailboxTypeOptions MailboxType { get; set; }
        public bool IsPasswordResetRequired { get; set; }
        public int MarkForDelete { get; set; }
        public DateTime CreatedTime { get; set; } = DateTime.Now;
        public DateTime? UpdatedTime { get; set; }

        [NotMapped]
        public List<CExchangeMailboxUserMailboxSetting> UserMailboxSettings =>
            _userMailboxSettings ?? (_userMailboxSettings = RelatedRows.Many<CExchangeMailboxUserMailboxSetting>(s => s.ExchangeMailboxId == ExchangeMailboxId));
    }
}
