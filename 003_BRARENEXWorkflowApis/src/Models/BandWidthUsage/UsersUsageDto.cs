using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    /// <summary>
    /// One user's usage in a users' usage list: bandwidth (Download, Upload, Total) or disk space
    /// with the user's uploads and transcodes.
    /// </summary>
    public class UsersUsageDto : StatusDto
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public double Download { get; set; }
        public double Upload { get; set; }
        public double Total { get; set; }
        public int TotalCount { get; set; }

        public int APIUserId { get; set; }
        public string APIName { get; set; }
        public double DiskSpaceUsed { get; set; }
        public int TotalUploads { get; set; }
        public int VideoUploads { get; set; }
        public int ImageUploads { get; set; }
        public int TotalTranscodes { get; set; }
        public int ImageTranscodes { get; set; }
        public int VideoTranscodes { get; set; }
    }
}
