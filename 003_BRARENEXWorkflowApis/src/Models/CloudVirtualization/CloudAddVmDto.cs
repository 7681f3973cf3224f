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
    }
}
