using System.Collections.Generic;

namespace BRARENEX.Web.Models.Server
{
    /// <summary>
    /// An IaaS provider with the hypervisors (for Amazon: its regions) it offers.
    /// </summary>
    public class ServerProviderModel
    {
        public string ProviderName { get; set; }
        public IList<HypervisorModel> Hypervisors { get; set; } = new List<HypervisorModel>();
    }

    /// <summary>
    /// A hypervisor of a provider with its service offerings and zones.
    /// </summary>
    public class HypervisorModel
    {
        public string Name { get; set; }
        public IList<ServiceOfferingModel> ServiceOfferings { get; set; } = new List<ServiceOfferingModel>();
        public IList<IaasZoneModel> Zones { get; set; } = new List<IaasZoneModel>();
    }

    public class ServiceOfferingModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A zone (region) of a hypervisor and its networks.
    /// </summary>
    public class IaasZoneModel
    {
        public int ZoneId { get; set; }
        public int ZoneCode { get; set; }
        public string Name { get; set; }
        public IList<IaasZoneNetworkModel> IaasZoneNetworks { get; set; } = new List<IaasZoneNetworkModel>();
    }

    public class IaasZoneNetworkModel
    {
        public int NetworkId { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A provider's service offerings and zones as the panel caches them.
    /// </summary>
    public class ProviderServicesAndOsImages
    {
        public IList<ServiceOfferingModel> ServiceOfferings { get; set; }
        public IList<IaasZoneModel> CloudsiteZones { get; set; }
    }
}
