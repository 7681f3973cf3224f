using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class RelationshipRequestUrlPDto
    {
        [DataMember]
        public string Url { get; set; }
    }
}
