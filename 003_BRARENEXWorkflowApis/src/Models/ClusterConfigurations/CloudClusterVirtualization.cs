/*
 * Holds virtualization settings for a cloud cluster: a list of provider names, an owner id and
 * four flags. XmlSerializer writes and reads only IsDvd and IsInternalNetwork, because every other
 * property carries XmlIgnore. With no XmlRoot attribute, the root element takes the class name.
 * After deserialization the ignored members keep their defaults (null list, false, 0) unless code
 * sets them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    public class CloudClusterVirtualization
    {
        /// <summary>
        /// Null until assigned. The setter stores the caller's list itself, not a copy, so later
        /// changes to that list show through here.
        /// </summary>
        private List<string> virtualizationProvidersList;
        private bool isActive;
        private bool isDvd;
        private bool isInternalNetwork;
        private int ownerId;
        private bool serverRoleConfigured;

        public CloudClusterVirtualization()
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

        /// <summary>
        /// Along with IsInternalNetwork, the only value that survives a trip through XML.
        /// </summary>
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
    }
}
