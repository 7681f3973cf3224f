using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// The distinguished names of organizational units.
    /// </summary>
    [DataContract]
    public class OrganizationalUnitListPDto
    {
        [DataMember]
        public List<string> OrganizationalUnits { get; set; }
    }
}
