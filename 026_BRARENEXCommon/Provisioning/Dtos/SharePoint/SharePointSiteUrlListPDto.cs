using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    [DataContract]
    public class SharePointSiteUrlListPDto
    {
    }
}
