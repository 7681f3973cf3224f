using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A public folder: where it is, its kind, whether it takes mail and its size in MB.
    /// </summary>
    [DataContract]
    public class ExchangePublicFolderPDto
    {
        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FolderType { get; set; }

        [DataMember]
        public bool IsMailEnabled { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public int Size { get; set; }
    }
}
