using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    /// <summary>
    /// The e-mail addresses of a recipient and which one is primary.
    /// </summary>
    [DataContract]
    public class EmailAddressListPDto
    {
        [DataMember]
        public List<string> EmailAddresses { get; set; }

        [DataMember]
        public string PrimaryEmailAddress { get; set; }
    }
}
