using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// A language of the SharePoint farm's site templates, by its locale id (LCID).
    /// </summary>
    [DataContract]
    public class SharePointLocalePDto
    {
        [DataMember]
        public int Lcid { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }
    }
}
