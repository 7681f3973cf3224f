using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An e-mail address of a mailbox record; SmptType is its ProxyAddressTypes (primary or
    /// secondary).
    /// </summary>
    public class CProxyAddress
    {
        [Key]
        public int CProxyAddressId { get; set; }
        public int ExchangeDBMailboxId { get; set; }
        public string EmailAddress { get; set; }
        public short SmptType { get; set; }
    }
}
