using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// A line URI (a telephone number, tel:+...) of the deployment's pool: the number, the emergency location
    /// it is given (its number and name), the user it is assigned to, and the panel's endpoint it was added
    /// through.
    /// </summary>
    [DataContract]
    public class SkypeLineUriPDto : SkypeServerSettingsPDto
    {
        [DataMember]
        public string LineUri { get; set; }

        [DataMember]
        public int? LocationNumber { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string AssignedTo { get; set; }

        [DataMember]
        public int? ServerEndpointId { get; set; }
    }
}
