/*
 * Holds virtualization settings for a remote cluster. It has the same members as
 * CloudClusterVirtualization plus a RepositoryManagement flag. XmlSerializer carries only IsDvd,
 * IsInternalNetwork and RepositoryManagement. The provider list, IsActive, OwnerId and
 * ServerRoleConfigured are XmlIgnore, so a round trip through XML resets them to defaults; for
 * example, OwnerId 7 comes back as 0.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    /// <summary>
    /// Names the XML root element Settings instead of the class name, so an input document must use
    /// that root name to deserialize.
    /// </summary>
    [XmlRoot(ElementName = "Settings")]
    public class RemoteClusterVirtualization
    {
        /// <summary>
        /// Null until assigned. The setter keeps the given list itself, not a copy.
        /// </summary>
        private List<string> virtualizationProvidersList;
        private bool isActive;
        private bool isDvd;
        private int ownerId;
        private bool isInternalNetwork;
        private bool serverRoleConfigured;
        private bool repositoryManagement;

        public RemoteClusterVirtualization()
        {
        }

        [XmlIgnore]
        public List<string> VirtualizationProvidersList
        {
            get
            {
                return this.virtualizationProvidersList;
            }
            set
            {
                this.virtualizationProvidersList = value;
            }
        }

        [XmlIgnore]
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
            }
        }

        public bool IsDvd
        {
            get
            {
                return this.isDvd;
            }
            set
            {
                this.isDvd = value;
            }
        }

        [XmlIgnore]
        public int OwnerId
        {
            get
            {
                return this.ownerId;
            }
            set
            {
                this.ownerId = value;
            }
        }

        public bool IsInternalNetwork
        {
            get
            {
                return this.isInternalNetwork;
            }
            set
            {
                this.isInternalNetwork = value;
            }
        }

        [XmlIgnore]
        public bool ServerRoleConfigured
        {
            get
            {
                return this.serverRoleConfigured;
            }
            set
            {
                this.serverRoleConfigured = value;
            }
        }

        /// <summary>
        /// Has no XmlIgnore, so it is written to and read from XML.
        /// </summary>
        public bool RepositoryManagement
        {
            get
            {
                return this.repositoryManagement;
            }
            set
            {
                this.repositoryManagement = value;
            }
        }
    }
}
