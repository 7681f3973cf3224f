using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// A Skype for Business user, by name, with the registrar pool it is homed on and the application services
    /// it is given.
    /// </summary>
    [DataContract]
    public class SkypeUserPDto
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string RegistrarPool { get; set; }

        [DataMember]
        public List<string> ApplicationServices { get; set; }
    }
}
