/*
 * Defines a virtual machine request payload and an import variant that extends it. AddVmDto holds
 * owner, sizing, network and OS login fields on top of its inherited status fields; ImportVmDto
 * adds a GUID, status text, and public and private IP lists referenced by id.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class AddVmDto : StatusDto
    {
        public int ServerId { get; set; }

        public int OwnerId { get; set; }

        public int CResourceId { get; set; }

        public int VirtualMachineId { get; set; }

        public int RamSize { get; set; }

        public int HardDriveSize { get; set; }

        public int CpuCores { get; set; }

        /// <summary>
        /// Required string validation fails on null, empty or whitespace-only values, so a display
        /// name must be supplied.
        /// </summary>
        [Required]
        public string DisplayName { get; set; }

        public string Description { get; set; }

        public string KeyPairName { get; set; }

        public bool PublicNetworkEnabled { get; set; }
        public bool PrivateNetworkEnabled { get; set; }

        /// <summary>
        /// IgnoreDataMember excludes this member from data-contract serialization, as it does the
        /// template, bundle and violation report members below.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int OsTemplateId { get; set; }
        public string OsAdminName { get; set; }
        /// <summary>
        /// Besides the custom Encrypt marker, Required rejects a null, empty or whitespace-only
        /// password.
        /// </summary>
        [Encrypt]
        [Required]
        public string OsAdminPassword { get; set; }

        [IgnoreDataMember]
        public string IaasTemplateName { get; set; }

        [IgnoreDataMember]
        public string IaasBundleName { get; set; }

        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        public int ProviderId { get; set; }
        public int ServerRoleId { get; set; }

        [Required]
        public int ResourceComponentPropId { get; set; }

        /// <summary>
        /// When left null, these two flags are left out of Json.NET output instead of being written
        /// as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsAssignPublicIPAddress { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsAssignPrivateIPAddress { get; set; }
    }

    public class ImportVmDto : AddVmDto
    {
        public string VirtualMachineGuid { get; set; }

        public string VmStatus { get; set; }

        public IList<ImportIpAddressDto> PublicIpAddresses { get; set; }

        public IList<ImportIpAddressDto> PrivateIpAddresses { get; set; }
    }

    public class ImportIpAddressDto
    {
        public int IpAddressId { get; set; }

    }
}
