using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.FtpServer
{
    [DataContract]
    public class FtpSitesPDto
    {
        /// <summary>
        /// The FTP server's sites.
        /// </summary>
        [DataMember]
        public List<FtpSitePDto> FtpSites { get; set; }
    }
}
