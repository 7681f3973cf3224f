using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    [DataContract]
    public class SharePointLocaleListPDto
    {
        [DataMember]
        public List<SharePointLocalePDto> Locales { get; set; }
    }
}
