using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// Outlook Anywhere on the client access servers.
    /// </summary>
    [DataContract]
    public class OutlookAnywhrListPDto
    {
        [DataMember]
        public System.Collections.Generic.List<OutlookAnywhrPDto> Servers { get; set; }
    }
}
