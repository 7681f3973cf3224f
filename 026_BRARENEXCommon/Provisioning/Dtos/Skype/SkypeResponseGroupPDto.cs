using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    [DataContract]
    public class SkypeResponseGroupPDto
    {
        /// <summary>
        /// The response group's name, which identifies it on the Skype for Business server.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
