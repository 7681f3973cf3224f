/*
 * Two settings containers that differ only in the element type of OsTemplates, VmOsTemplateDto
 * versus CloudOsTemplateDto. Each carries component properties, provider types, composite
 * resources, load-balancer servers, key-value pairs and a manual load-balancing flag.
 * LoadBalancerServerDto describes each server entry.
 */
using System.Collections.Generic;

using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.CResource;
using BRARENEX.Workflow.Apis.Models.KeyValuePairVerification;
using BRARENEX.Workflow.Apis.Models.Providers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Virtualization;

namespace BRARENEX.Workflow.Apis.Models.Resource
{
    public class VmAddSettingsDto : StatusDto
    {
        #region Properties
        public IList<ResourceComponentPropDto> ComponentProps { get; set; }
        public IList<ProviderDto> ProviderTypes { get; set; }
        /// <summary>
        /// Declared as a concrete List while the other collections are IList, so callers can use
        /// List-specific methods here.
        /// </summary>
        public List<CResourceDto> CompositeResources { get; set; }
        public IList<VmOsTemplateDto> OsTemplates { get; set; }
        public IList<LoadBalancerServerDto> Servers { get; set; }
        public IList<KeyValuePairVerificationDto> KeyValuePairs { get; set; }
        public bool ManualLoadBalancing { get; set; }
        #endregion
    }

    /// <summary>
    /// Shares no base with VmAddSettingsDto beyond StatusDto, so a change to one class's common
    /// members must be repeated in the other.
    /// </summary>
    public class CloudVmAddSettingsDto : StatusDto
    {
        #region Properties
        public IList<ResourceComponentPropDto> ComponentProps { get; set; }
        public IList<ProviderDto> ProviderTypes { get; set; }
        public List<CResourceDto> CompositeResources { get; set; }
        public IList<CloudOsTemplateDto> OsTemplates { get; set; }
        public IList<LoadBalancerServerDto> Servers { get; set; }
        public IList<KeyValuePairVerificationDto> KeyValuePairs { get; set; }
        public bool ManualLoadBalancing { get; set; }
        #endregion
    }

    public class LoadBalancerServerDto
    {
        public int ServerId { get; set; }
        public string DisplayName { get; set; }
        public string ServerIp { get; set; }
        public int ServerRoleId { get; set; }
        public int UsedQuantity { get; set; }
        public string ProviderName { get; set; }
        public string BaseOsType { get; set; }
    }
}
