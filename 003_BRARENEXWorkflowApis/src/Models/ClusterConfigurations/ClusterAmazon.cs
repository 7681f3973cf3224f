/*
 * Holds Amazon cluster settings: a list of provider names, an active flag, an owner id and a flag
 * for whether the server role is configured. Each property is a plain get/set over its own field,
 * with no checks.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    public class ClusterAmazon
    {
        /// <summary>
        /// Null until assigned. The setter keeps the given list itself, not a copy, so the caller's
        /// later changes to it show through.
        /// </summary>
        private List<string> amazonProvidersList;
        private bool isActive;
        /// <summary>
        /// Stays 0 when never set.
        /// </summary>
        private int ownerId;
        private bool serverRoleConfigured;

        public ClusterAmazon()
        {
        }

        public List<string> AmazonProvidersList
        {
            get
            {
                return this.amazonProvidersList;
            }
            set
            {
                this.amazonProvidersList = value;
            }
        }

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
