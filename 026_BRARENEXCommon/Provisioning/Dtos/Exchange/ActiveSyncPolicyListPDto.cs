using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The ActiveSync mailbox policies of an Exchange server and the default one.
    /// </summary>
    [DataContract]
    public class ActiveSyncPolicyListPDto
    {
        [DataMember]
        public List<string> Policies { get; set; }

        [DataMember]
        public string DefaultPolicy { get; set; }
    }
}
