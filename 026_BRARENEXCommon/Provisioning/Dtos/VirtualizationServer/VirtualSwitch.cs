using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualSwitch
    {
        [DataMember]
        public string SwitchId { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
