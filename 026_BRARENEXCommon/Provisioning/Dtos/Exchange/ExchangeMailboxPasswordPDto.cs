using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A mailbox's new password.
    /// </summary>
    [DataContract]
    public class ExchangeMailboxPasswordPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
