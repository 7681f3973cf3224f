using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MailServer
{
    /// <summary>
    /// The names of a mail domain's mailing lists.
    /// </summary>
    [DataContract]
    public class DistributionListsPDto
    {
        [DataMember]
        public List<string> Lists { get; set; }
    }
}
