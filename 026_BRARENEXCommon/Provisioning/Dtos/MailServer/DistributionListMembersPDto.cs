using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MailServer
{
    /// <summary>
    /// The members of a mailing list.
    /// </summary>
    [DataContract]
    public class DistributionListMembersPDto
    {
        [DataMember]
        public List<string> Members { get; set; }
    }
}
