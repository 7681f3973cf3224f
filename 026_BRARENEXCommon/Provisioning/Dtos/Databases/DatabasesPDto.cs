using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    /// <summary>
    /// The names of an instance's databases.
    /// </summary>
    [DataContract]
    public class DatabasesPDto
    {
        [DataMember]
        public List<string> Databases { get; set; }
    }
}
