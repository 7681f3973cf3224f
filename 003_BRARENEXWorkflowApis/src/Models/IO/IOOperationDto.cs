using System.IO;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class IOOperationDto {
        public IOOperationDto()
        {
           
        }
        public string BasePath { get; set; }
        public string ObjectName { get; set; }
        public string IPAddress { get; set; }
        /// <summary>
        /// The server the object is on; 0: this machine (a local folder or a share it reaches).
        /// </summary>
        public int ServerId { get; set; }
        [IgnoreDataMember]
        public string FullPath => Path.Combine(this.BasePath, this.ObjectName);
    }
}
