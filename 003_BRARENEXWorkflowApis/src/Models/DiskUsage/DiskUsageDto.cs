using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.DiskUsage
{
    /// <summary>
    /// Input for recording disk usage of one record in a module, for a given user and server role.
    /// </summary>
    public class DiskUsageInputDto : StatusDto
    {
        public double UsageQuantity { get; set; }
        public int UserId { get; set; }
        public string ModuleName { get; set; }
        public int RecordId { get; set; }
        public int ServerRoleId { get; set; }

        /// <summary>
        /// The user whose usage is recorded (UserId).
        /// </summary>
        public int ApiUserId { get => UserId; set => UserId = value; }

        /// <summary>
        /// The disk space used (UsageQuantity).
        /// </summary>
        public double DiskSpaceUsed { get => UsageQuantity; set => UsageQuantity = value; }

        public DateTime UsageDate { get; set; }

        /// <summary>
        /// The usage row the input updated.
        /// </summary>
        public int DiskUsageReportId { get; set; }
    }

    public class DiskUsageDto : StatusDto
    {
        /// <summary>
        /// IgnoreDataMember keeps Flag out of data-contract serialization, so callers only ever see
        /// Label and Value.
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }
        public string Label { get; set; }
        public double Value { get; set; }
    }

    public class DiskUsageReportDto : StatusDto
    {
        /// <summary>
        /// May be null or empty when no usage was found.
        /// </summary>
        public IList<DiskUsageDto> DiskReport { get; set; }

        public double TotalDiskSize { get; set; }

        /// <summary>
        /// The user's uploads and transcodes, all and split into video (the import flavour) and image.
        /// </summary>
        public int TotalUploads { get; set; }
        public int ImageUploads { get; set; }
        public int VideoUploads { get; set; }
        public int TotalTranscodes { get; set; }
        public int ImageTranscodes { get; set; }
        public int VideoTranscodes { get; set; }
    }
}
