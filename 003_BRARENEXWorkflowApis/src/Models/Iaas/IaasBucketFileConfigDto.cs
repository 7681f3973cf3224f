using System;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    public class IaasBucketFileConfigDto : StatusDto
    {
        public string BucketName { get; set; }
        public string AccessId { get; set; }
        public string SecretKey { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public string FileFullPath { get; set; }
        public string FilePathWithoutZip { get; set; }
        public string ExtensionType { get; set; }
        /// <summary>
        /// Stored as int, so sizes above int.MaxValue bytes do not fit.
        /// </summary>
        public int FileSize { get; set; }
        /// <summary>
        /// Null when the time is not known.
        /// </summary>
        public DateTime? ModificationTime { get; set; }
        public string AWSRegion { get; set; }
        /// <summary>
        /// The machine whose file is looked for: its object key holds this guid.
        /// </summary>
        public string MachineGuid { get; set; }
    }

    public class IaasBucketFileDetailFromAmazonDto : StatusDto
    {
        public string FileName { get; set; }
        /// <summary>
        /// Nullable, so a file listed without a timestamp still maps.
        /// </summary>
        public DateTime? LastModifcationTime { get; set; }
        public int FileSize { get; set; }
        /// <summary>
        /// Whether the machine's scheduler has run the file (it may then be deleted from the bucket).
        /// </summary>
        public bool IsExecutedInScheduler { get; set; }
    }
}
