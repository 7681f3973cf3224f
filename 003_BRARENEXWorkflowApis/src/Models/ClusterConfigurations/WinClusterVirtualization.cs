/*
 * Holds Windows virtualization cluster settings that also map to an XML document whose root
 * element is Settings. XmlSerializer reads and writes only IsDvd, IsInternalNetwork and
 * RepositoryManagement. It skips the provider list, IsActive, OwnerId and ServerRoleConfigured,
 * which are marked XmlIgnore.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    [XmlRoot(ElementName = "Settings")]
    public class WinClusterVirtualization
    {
        [XmlIgnore]
        public List<string> VirtualizationProvidersList { get; set; }

        [XmlIgnore]
        public bool IsActive { get; set; }

        public bool IsDvd { get; set; }
        public bool IsInternalNetwork { get; set; }

        [XmlIgnore]
        public int OwnerId { get; set; }

        [XmlIgnore]
        public bool ServerRoleConfigured { get; set; }

        public bool RepositoryManagement { get; set; }
    }
}
