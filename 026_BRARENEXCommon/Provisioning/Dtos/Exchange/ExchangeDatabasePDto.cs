using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A mailbox database of an Exchange server.
    /// </summary>
    [DataContract]
    public class ExchangeDatabasePDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public string DatabasePath { get; set; }

        [DataMember]
        public string LogFolderPath { get; set; }

        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public bool Mount { get; set; }
    }
}
