using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    public class CloudAddVmDto : StatusDto
    {
        public int OwnerId { get; set; }
        public int CResourceId { get; set; }
        public int VirtualMachineId { get; set; }
        /// <summary>
        /// Ignored members are skipped by data-contract serialization, so these fields are never
        /// read from or written to the wire.
        /// </summary>
        [IgnoreDataMember]
        public int HardDriveSize { get; set; }
        [Required]
        public string DisplayName { get; set; }
        public string KeyPairName { get; set; }
         [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int OsTemplateId { get; set; }
        public string OsAdminName { get; set; }
        /// <summary>
        /// Marked with the Encrypt attribute so the admin password is handled encrypted.
        /// </summary>
        [Encrypt]
        public string OsAdminPassword { get; set; }
        [IgnoreDataMember]
        public string IaasTemplateName { get; set; }
        [IgnoreDataMember]
        public string IaasBundleName { get; set; }
        /// <summary>
        /// Required on an int is satisfied by the default zero, since a value type is never null.
        /// </summary>
        [Required]
        public int ProviderId { get; set; }
        public int OrganizationId { get; set; }
        public string SubscriptionId { get; set; }
        [Required]
        public int ResourceComponentPropId { get; set; }
        public string Region { get; set; } 

        /// <summary>
        /// The Amazon account the machine is made in (its access key pair, and the address its
        /// alerts go to) and the machine's own guid, filled by the back end from the Amazon role.
        /// </summary>
        [IgnoreDataMember]
        public string MultiInstance_AccessKeyId { get; set; }
        [IgnoreDataMember]
        public string MultiInstance_SecretAccessKey { get; set; }
        [IgnoreDataMember]
        public string MultiInstance_AccessKeyInfo { get; set; }
        [IgnoreDataMember]
        public System.Guid MultiInstance_InstanceId { get; set; }
        /// <summary>
        /// The image (AMI) the instance is allocated from: the OS template's.
        /// </summary>
        [IgnoreDataMember]
        public string MultiInstance_AllocationSecurityPool { get; set; }
        [IgnoreDataMember]
        public string CloudRegionId { get; set; }
        /// <summary>
        /// The resource type the machine is made as (its server, role and template), serialized.
        /// </summary>
        [IgnoreDataMember]
        public string CResourceTypeSerialized { get; set; }
        /// <summary>
        /// The instance's id at Amazon, of a machine being changed.
        /// </summary>
        public string CloudMachineId { get; set; }
        /// <summary>
        /// The EC2 instance type (t2.micro, …) asked for; VMInstanceType is the one kept.
        /// </summary>
        public string InstanceType { get; set; }
        public string VMInstanceType { get; set; }
        public string ResourceDefaultName { get; set; }
        public string VmResourceName { get; set; }
    }
}
