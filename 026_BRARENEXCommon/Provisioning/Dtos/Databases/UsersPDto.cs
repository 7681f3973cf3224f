using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    /// <summary>
    /// The names of an instance's logins.
    /// </summary>
    [DataContract]
    public class UsersPDto
    {
        [DataMember]
        public List<string> Users { get; set; }
    }
}
