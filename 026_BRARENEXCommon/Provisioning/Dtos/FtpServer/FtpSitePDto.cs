using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.FtpServer
{
    [DataContract]
    public class FtpSitePDto
    {
        /// <summary>
        /// The FTP site's name.
        /// </summary>
        [DataMember]
        public string SiteName { get; set; }
    }
}
