using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    /// <summary>
    /// The logins that may use a database.
    /// </summary>
    [DataContract]
    public class DatabaseLoginsPDto
    {
        [DataMember]
        public List<string> Logins { get; set; }
    }
}
