using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The cloud side of a virtual machine made as a composite resource (an Amazon EC2 instance):
    /// the machine it is (VirtualMachineId), its guid, region and id at the cloud, its addresses,
    /// instance type and cloud, and the resource type it was made as.
    /// </summary>
    public class CResourceVirtualMachine
    {
        [Key]
        public int CResourceVirtualMachineId { get; set; }

        public int VirtualMachineId { get; set; }

        public string CloudMachineGuid { get; set; }

        public string CloudRegionId { get; set; }

        public string CloudVmId { get; set; }

        public string PublicIp { get; set; }

        public string PrivateIp { get; set; }

        public string CVmInstanceType { get; set; }

        public string CVmTypes { get; set; }

        public string CResourceTypeSerialized { get; set; }

        public string Username { get; set; }

        public bool IsActive { get; set; }

        public bool IsArchived { get; set; }

        public int? CloudEndpointId { get; set; }

        public bool IsBucketAvailable { get; set; }
    }
}
