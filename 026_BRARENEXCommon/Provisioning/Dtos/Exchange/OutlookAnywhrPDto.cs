using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// Outlook Anywhere on a client access server: the external host name clients use and how they sign in.
    /// </summary>
    [DataContract]
    public class OutlookAnywhrPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string CasServer { get; set; }

        [DataMember]
        public string ExternalHostName { get; set; }

        [DataMember]
        public string AuthenticationMode { get; set; }

        [DataMember]
        public bool SslOffloading { get; set; }

        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public string RPCPath { get; set; }
    }
}
