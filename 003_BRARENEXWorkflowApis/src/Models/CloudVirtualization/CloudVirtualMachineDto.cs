using AutoMapper;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    /// <summary>
    /// One provisioned machine as exchanged with clients. Members marked IgnoreDataMember are left
    /// out of serialization, so they are neither sent to nor read from callers and must be filled
    /// on the server.
    /// </summary>
    public class CloudVirtualMachineDto : StatusDto
    {
        #region Properties

        public int VirtualMachineId
        {
            get;
            set;
        }

        public int OwnerId
        {
            get;
            set;
        }

        /// <summary>
        /// Model validation rejects a missing, null or empty name, because Required does not allow
        /// empty strings by default.
        /// </summary>
        [Required]
        public string DisplayName
        {
            get;
            set;
        }

        public string OsAdminName
        {
            get;
            set;
        }

        public string OsAdminPassword
        {
            get;
            set;
        }

        /// <summary>
        /// Excluded from serialization. Any value a client posts here is dropped.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string IaasBundleName
        {
            get;
            set;
        }

        public int RamSize
        {
            get;
            set;
        }

        public int HardDriveSize
        {
            get;
            set;
        }

        public int CpuCores
        {
            get;
            set;
        }

        public int CResourceId
        {
            get;
            set;
        }

        public int ServerId
        {
            get;
            set;
        }

        public string VirtualMachineGuid
        {
            get;
            set;
        }

        public int NumberOfSnapshots
        {
            get;
            set;
        }

        public string VmStatus
        {
            get;
            set;
        }

        public string OwnerName
        {
            get;
            set;
        }

        /// <summary>
        /// Excluded from serialization, so it must be set on the server before use.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public int ApiUserId
        {
            get;
            set;
        }

        public int OsTemplateId
        {
            get;
            set;
        }

        public int OrganizationId
        {
            get;
            set;
        }

        public string SubscriptionId
        {
            get;
            set;
        }

        public string ProviderName
        {
            get;
            set;
        }

        public string ServerName
        {
            get;
            set;
        }

        public string OsTemplate
        {
            get;
            set;
        }

        public string Platform
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to true. A request body that omits this field yields a Windows machine, not
        /// false.
        /// </summary>
        public bool IsWindows
        {
            get;
            set;
        } = true;

        public string PlatformName
        {
            get;
            set;
        }

        public string OperationName
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable and excluded from serialization. It stays null unless the server sets it.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public int? AddedBy
        {
            get;
            set;
        }

        /// <summary>
        /// The cloud region the machine runs in (an Amazon machine's is its role's); the panel's
        /// machine pages show it.
        /// </summary>
        public string Region
        {
            get;
            set;
        }

        public string IpAddress
        {
            get;
            set;
        }


        /// <summary>
        /// The instance's id at the cloud, its role (whose account it is in) and the user it belongs
        /// to, whom alerts about it go to.
        /// </summary>
        public string CloudId { get; set; }

        [System.Runtime.Serialization.IgnoreDataMember]
        public int ServerRoleId { get; set; }

        public string ApplicationUserName { get; set; }

        public string ApplicationUserEmail { get; set; }

        /// <summary>
        /// The machine's size at the cloud (its instance type), the endpoint registered for it and
        /// whether its IaaS bucket file waits in the bucket.
        /// </summary>
        public string VmSize { get; set; }

        public int? CloudEndpointId { get; set; }

        public bool IsBucketAvailable { get; set; }

        #endregion
    }
    
}
