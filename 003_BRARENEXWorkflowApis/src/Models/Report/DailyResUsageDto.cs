/*
 * Groups a resource's name, display name, role, provider and type strings with the list of its
 * per-day usage entries, each a DailyUsageDto. Every property only stores and returns its backing
 * field, so nothing is checked or copied.
 */
namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;

    public class DailyResUsageDto
    {
        private string resourceName;
        private string resourceDisplayName;
        private string roleName;
        private string providerName;
        private string resourceType;
        /// <summary>
        /// Starts as null, not as an empty list, so code that adds entries must assign a list first
        /// and readers must allow for null.
        /// </summary>
        private List<DailyUsageDto> usage;
        public string ResourceName
        {
            get { return this.resourceName; }
            set { this.resourceName = value; }
        }

        public string ResourceDisplayName
        {
            get { return this.resourceDisplayName; }
            set { this.resourceDisplayName = value; }
        }

        public string RoleName
        {
            get { return this.roleName; }
            set { this.roleName = value; }
        }

        public string ProviderName
        {
            get { return this.providerName; }
            set { this.providerName = value; }
        }

        public string ResourceType
        {
            get { return this.resourceType; }
            set { this.resourceType = value; }
        }

        public List<DailyUsageDto> Usage
        {
            get { return this.usage; }
            set { this.usage = value; }
        }
    }
}
