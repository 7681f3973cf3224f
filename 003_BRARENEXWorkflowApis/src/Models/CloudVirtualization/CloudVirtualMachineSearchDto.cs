/*
 * Holds the filter criteria for a cloud virtual machine search, added to the paging fields it
 * inherits from PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    public class CloudVirtualMachineSearchDto : PaginationDto
    {
        #region Properties

        public string DisplayName
        {
            get;
            set;
        }

        public int ServerId
        {
            get;
            set;
        }

        public int OwnerId
        {
            get;
            set;
        }

        public bool OwnerFree
        {
            get;
            set;
        }

        public string Flag
        {
            get;
            set;
        }

        public string OwnerName
        {
            get;
            set;
        }

        public string Status
        {
            get;
            set;
        }

        public bool ExactNameMatch
        {
            get;
            set;
        }

        public bool OwnerOnlyMachines
        {
            get;
            set;
        }

        public string ProviderName
        {
            get;
            set;
        }

        public int OrganizationId
        {
            get;
            set;
        }

        public string PlatForm
        {
            get;
            set;
        }

        /// <summary>
        /// SubscriptionId and Region carry IgnoreDataMember, so serializers that honor that
        /// attribute neither read them from a request body nor write them into output; they get
        /// values only when code sets them.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string SubscriptionId
        {
            get;
            set;
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string Region
        {
            get;
            set;
        }

        #endregion
    }

}
