using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Logging
{
    [DataContract]
    public class LogFilePDto
    {
        /// <summary>
        /// The log file's path on the server the logging agent runs on.
        /// </summary>
        [DataMember]
        public string FilePath { get; set; }
    }
}
