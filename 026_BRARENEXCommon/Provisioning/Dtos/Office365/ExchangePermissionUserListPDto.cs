using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangePermissionUserListPDto
    {
        /// <summary>
        /// The addresses of the users holding the permission.
        /// </summary>
        [DataMember]
        public List<string> Users { get; set; }
    }
}
