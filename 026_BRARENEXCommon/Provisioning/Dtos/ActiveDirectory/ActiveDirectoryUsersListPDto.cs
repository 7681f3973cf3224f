using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// Users or other objects of an organizational unit.
    /// </summary>
    [DataContract]
    public class ActiveDirectoryUsersListPDto
    {
        [DataMember]
        public List<ActiveDirectoryUserPDto> Users { get; set; }
    }
}
