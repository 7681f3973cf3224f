using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class ScriptingPDto
    {
        /// <summary>
        /// The website the scripting is set on.
        /// </summary>
        [DataMember]
        public string WebsiteName { get; set; }

        /// <summary>
        /// The virtual directory within the website ("/" or empty for its root).
        /// </summary>
        [DataMember]
        public string VirtualDirectoryName { get; set; }

        /// <summary>
        /// The application pool that runs the virtual directory.
        /// </summary>
        [DataMember]
        public string ApplicationPoolName { get; set; }

        /// <summary>
        /// The .NET version to run, such as v4.0.
        /// </summary>
        [DataMember]
        public string ManagedRuntimeVersion { get; set; }

        /// <summary>
        /// The PHP version to map, such as 7.4.
        /// </summary>
        [DataMember]
        public string PHPVersion { get; set; }
    }
}
