using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualMachineGuestOS
    {
        [DataMember]
        public bool IsWindows { get; set; }

        [DataMember]
        public string OsAdminName { get; set; }

        [DataMember]
        public string OsAdminPassword { get; set; }
    }
}
