using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    [DataContract]
    public class SharePointWebApplicationListPDto
    {
        [DataMember]
        public List<SharePointWebApplicationPDto> WebApplications { get; set; }
    }

    /// <summary>
    /// A web application of the SharePoint farm: its name and address.
    /// </summary>
    [DataContract]
    public class SharePointWebApplicationPDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Url { get; set; }
    }
}
