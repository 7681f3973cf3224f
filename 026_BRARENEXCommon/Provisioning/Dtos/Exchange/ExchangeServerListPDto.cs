using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The Exchange servers of the organization's Exchange, as its agent lists them.
    /// </summary>
    [DataContract]
    public class ExchangeServerListPDto
    {
        [DataMember]
        public List<ExchangeServerPDto> ExchangeServers { get; set; } = new List<ExchangeServerPDto>();
    }

    /// <summary>
    /// A domain controller of the Exchange organization's forest.
    /// </summary>
    [DataContract]
    public class DomainControllerPDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Fqdn { get; set; }

        [DataMember]
        public string IpAddress { get; set; }
    }

    /// <summary>
    /// An Exchange server and the roles it holds ("True"/"False", as Exchange answers them).
    /// </summary>
    [DataContract]
    public class ExchangeServerPDto : DomainControllerPDto
    {
        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public string IsMailboxServer { get; set; }

        [DataMember]
        public string IsClientAccessServer { get; set; }

        [DataMember]
        public string IsPublicFolderServer { get; set; }

        [DataMember]
        public string AdminDisplayVersion { get; set; }

        [DataMember]
        public string Edition { get; set; }

        [DataMember]
        public bool OutLookAnywhereEnabled { get; set; }
    }
}
