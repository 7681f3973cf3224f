using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class WebStatPDto
    {
        /// <summary>
        /// The website whose statistics are kept.
        /// </summary>
        [DataMember]
        public string WebsiteName { get; set; }

        /// <summary>
        /// The statistics program of the web role (StatServerType).
        /// </summary>
        [DataMember]
        public string StatServerType { get; set; }

        /// <summary>
        /// The folder of the website's logs the statistics are read from.
        /// </summary>
        [DataMember]
        public string LogFolder { get; set; }
    }
}
