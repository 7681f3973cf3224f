using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// Public folders.
    /// </summary>
    [DataContract]
    public class ExchangePublicFoldersListPDto
    {
        [DataMember]
        public List<ExchangePublicFolderPDto> PublicFolders { get; set; }
    }
}
