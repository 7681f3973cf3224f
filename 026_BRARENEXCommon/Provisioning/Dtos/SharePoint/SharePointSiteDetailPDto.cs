using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// A site collection's storage used and its quota's levels (MB).
    /// </summary>
    [DataContract]
    public class SharePointSiteDetailPDto : StatusPDto
    {
        [DataMember]
        public int StorageUsed { get; set; }

        [DataMember]
        public int StorageMaximumLevel { get; set; }

        [DataMember]
        public int StorageWarningLevel { get; set; }
    }
}
