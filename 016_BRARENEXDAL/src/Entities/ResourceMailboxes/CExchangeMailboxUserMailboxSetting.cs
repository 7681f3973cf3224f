using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// One named setting of a mailbox (Exg_AllowConflicts, Exg_BookingWindowInDays, …): a number
    /// in UserMailboxSettingValue (0/1 for a flag) or a text in UserMailboxSettingValue1.
    /// MarkForDelete 1 is a replaced setting.
    /// </summary>
    public class CExchangeMailboxUserMailboxSetting
    {
        private CExchangeMailbox _exchangeMailbox;

        [Key]
        public int CExchangeMailboxUserMailboxSettingId { get; set; }
        public int ExchangeMailboxId { get; set; }
        public string UserMailboxSetting { get; set; }
        public int? UserMailboxSettingValue { get; set; }
        public string UserMailboxSettingValue1 { get; set; }
        public int MarkForDelete { get; set; }

        [NotMapped]
        public CExchangeMailbox CExchangeMailbox =>
            _exchangeMailbox ?? (_exchangeMailbox = RelatedRows.One<CExchangeMailbox>(m => m.ExchangeMailboxId == ExchangeMailboxId));
    }
}
