using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MailServer
{
    /// <summary>
    /// A mailing list of a mail domain.
    /// </summary>
    [DataContract]
    public class DistributionListPDto : MailDomainPDto
    {
        [DataMember]
        public string ListName { get; set; }

        /// <summary>
        /// The members' addresses.
        /// </summary>
        [DataMember]
        public List<string> ListMembers { get; set; }

        /// <summary>
        /// The one member an operation adds or removes.
        /// </summary>
        [DataMember]
        public string MemberAddress { get; set; }
    }
}
