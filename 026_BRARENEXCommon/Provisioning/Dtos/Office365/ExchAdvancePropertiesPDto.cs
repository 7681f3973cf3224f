using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchAdvancePropertiesPDto
    {
        [DataMember]
        public bool HideFromAddressBook { get; set; }

        [DataMember]
        public int MaximumRecipients { get; set; }

        [DataMember]
        public int MaxIncomingMsgSize { get; set; }
    }
}
