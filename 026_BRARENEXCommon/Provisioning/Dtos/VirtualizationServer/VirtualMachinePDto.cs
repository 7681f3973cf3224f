using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualMachinePDto
    {
        [DataMember]
        public int VirtualServerId { get; set; }

        [DataMember]
        public string VmOSTemplateImageFileName { get; set; }

        [DataMember]
        public string VirtualMachineGuid { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int RamSize { get; set; }

        [DataMember]
        public int HardDriveSize { get; set; }

        [DataMember]
        public int CpuCores { get; set; }

        [DataMember]
        public string OsAdminName { get; set; }

        [DataMember]
        public string OsAdminPassword { get; set; }

        [DataMember]
        public string SourceVhdPath { get; set; }

        [DataMember]
        public string VirtualHardDrivePath { get; set; }

        [DataMember]
        public int PublicVLanId { get; set; }

        [DataMember]
        public int PrivateVLanId { get; set; }

        [DataMember]
        public string SnapshotId { get; set; }

        [DataMember]
        public string SnapshotName { get; set; }

        [DataMember]
        public string VmStatus { get; set; }
    }
}
