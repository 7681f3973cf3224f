using System.IO;
using System.Runtime.Serialization;


namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class FileContentInputDto {
        public string FileName { get; set; }
        public string BasePath { get; set; }
        public string IPAddress { get; set; }
        /// <summary>
        /// The server the object is on; 0: this machine (a local folder or a share it reaches).
        /// </summary>
        public int ServerId { get; set; }
        public bool IsBinary { get; set; }
        public byte[] BinaryData { get; set; }
        public string TextData { get; set; }
        [IgnoreDataMember]
        public string FullPath => Path.Combine(BasePath, FileName);
    }
}
