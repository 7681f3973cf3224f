using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    [DataContract]
    public class ExchangeMailboxesProtocolListPDto
    {
    }
}
