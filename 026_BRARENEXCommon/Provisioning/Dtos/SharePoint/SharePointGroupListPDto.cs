using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// The groups of a site.
    /// </summary>
    [DataContract]
    public class SharePointGroupListPDto : StatusPDto
    {
        [DataMember]
        public List<SharePointGroupPDto> Groups { get; set; }
    }
}
