using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class MigrationUserListPDto : StatusPDto
    {
        [DataMember]
        public IList<MigrationUserPDto> MigrationUsers { get; set; }
    }
}
