using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class StatSiteInfoPDto
    {
        /// <summary>
        /// The address of the website's statistics page.
        /// </summary>
        [DataMember]
        public string Url { get; set; }
    }
}
