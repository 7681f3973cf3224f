using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    /// <summary>
    /// A website's folder as the web server measures it: the space its root folder takes and the traffic its logs
    /// (the root's logs folder) hold, in bytes.
    /// </summary>
    [DataContract]
    public class BandwidthFolerManagerPDto
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public string RootFolderPath { get; set; }

        [DataMember]
        public double DiskSpaceUsed { get; set; }

        /// <summary>
        /// The bytes the website sent (sc-bytes), its visitors' downloads.
        /// </summary>
        [DataMember]
        public double BytesSent { get; set; }

        /// <summary>
        /// The bytes the website received (cs-bytes), its visitors' uploads.
        /// </summary>
        [DataMember]
        public double BytesReceived { get; set; }

        [DataMember]
        public bool IsSucceed { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }
    }
}
