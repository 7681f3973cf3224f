using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// The distinguished name of a domain or an organizational unit.
    /// </summary>
    [DataContract]
    public class OrganizationUnitDnPDto
    {
        [DataMember]
        public string DistinguishedName { get; set; }
    }
}
