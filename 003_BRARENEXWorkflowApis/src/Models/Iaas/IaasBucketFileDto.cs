using System;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    /// <summary>
    /// Record of one invoice file stored in a cloud storage bucket, with its parsing progress,
    /// unidentified totals and lock state.
    /// </summary>
    public class IaasBucketFileDto : StatusDto
    {
        /// <summary>
        /// primary key IaaS File Id
        /// </summary>
        public int IaaSBucketFileId { get; set; }

        /// <summary>
        /// foreign key upload_file_source_id
        /// </summary>
        public int IaasBucketConfigId { get; set; }

        /// <summary>
        /// bucket name 
        /// </summary>
        public string BucketName { get; set; }

        /// <summary>
        /// file name
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// file path
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// file full path
        /// </summary>
        public string FileFullPath { get; set; }

        /// <summary>
        /// seek value
        /// </summary>
        public int SeekValue { get; set; }

        /// <summary>
        /// file size
        /// </summary>
        public int FileSize { get; set; }

        /// <summary>
        /// seek crc32 value
        /// </summary>
        public string SeekValueCrc32 { get; set; }

        /// <summary>
        /// file path without zip
        /// </summary>
        public string FilePathWithoutZip { get; set; }

        /// <summary>
        /// aternative invoice id
        /// </summary>
        public string InvoiceId { get; set; }

        /// <summary>
        /// file last modification time in bucket
        /// </summary>
        public DateTime? FileLastModifcationTime { get; set; }

        /// <summary>
        /// last parsed date time
        /// </summary>
        public DateTime? LastParsedDateTime { get; set; }

        /// <summary>
        /// unidentified amount
        /// </summary>
        public decimal UnidentifiedAmount { get; set; }

        /// <summary>
        /// absolute value from current unidentified amount
        /// </summary>
        public decimal NewUnidentifiedAmount { get; set; }

        /// <summary>
        /// rounding error
        /// </summary>
        public decimal RoundingError { get; set; }

        /// <summary>
        /// new unidentified rows
        /// </summary>
        public int NewUnidentifiedRows { get; set; }

        /// <summary>
        /// unidentified rows
        /// </summary>
        public int UnidentifiedRows { get; set; }
      
        /// <summary>
        /// is closed or not
        /// </summary>
        public bool IsClosed { get; set; }

        /// <summary>
        /// if it is closed, the close time stamp should be set
        /// </summary>
        public DateTime? CloseTimeStamp { get; set; }

        /// <summary>
        /// modification time in database
        /// </summary>
        public DateTime? ModificationTime { get; set; }

        /// <summary>
        /// flag for bucket file (e.g. to show if a file has unidentified amounts)
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        /// processing lock
        /// </summary>
        public DateTime? ProcessingLockAssumed { get; set; }

        /// <summary>
        /// The api user id
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
