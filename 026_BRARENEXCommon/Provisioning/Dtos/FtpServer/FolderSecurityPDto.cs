using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.FtpServer
{
    [DataContract]
    /// <summary>
    /// A user's rights on a folder ("Read", "Write", "Modify", "FullControl", … joined by commas),
    /// and what they apply to (the folder, its sub-folders and files).
    /// </summary>
    public class FolderSecurityPDto
    {
        [DataMember]
        public string FolderPath { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Permission { get; set; }
        [DataMember]
        public string ApplyTo { get; set; }
    }
}
