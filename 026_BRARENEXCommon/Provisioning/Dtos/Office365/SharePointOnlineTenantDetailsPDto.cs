using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SharePointOnlineTenantDetailsPDto
    {
        [DataMember]
        public string TenantId { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string AdministratorLoginName { get; set; }

        [DataMember]
        public string AdministratorUserId { get; set; }

        [DataMember]
        public int StorageQuota { get; set; }

        [DataMember]
        public int StorageQuotaAllocated { get; set; }
    }
}
