using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangeRecipientListPDto
    {
        /// <summary>
        /// The recipients' addresses.
        /// </summary>
        [DataMember]
        public List<string> Recipients { get; set; } = new List<string>();
    }
}
