using System;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.DataContext
{
    /// <summary>
    /// A panel user as the usage reports read it (the user table): the user whose disk and
    /// bandwidth usage is recorded, named by its login name (Type). A name or email not given
    /// reads as empty, so a search over them matches nothing there (as SQL's LIKE on NULL).
    /// </summary>
    [Table("user")]
    public class APIUser : User
    {
        public string Type => UserName ?? string.Empty;

        public string Firstname => FirstName ?? string.Empty;

        public string Lastname => LastName ?? string.Empty;

        public string Email => EmailAddress ?? string.Empty;
    }

    /// <summary>
    /// The disk space a user uses, one row per user; the latest measure replaces the one before.
    /// </summary>
    public class DiskUsageReport
    {
        public int DiskUsageReportId { get; set; }

        public int APIUserId { get; set; }

        public double DiskSpaceUsed { get; set; }

        /// <summary>
        /// The date the usage was measured.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// The user of the row, read in the current unit of work.
        /// </summary>
        public APIUser APIUser => UnitOfWorkScope.Current?.Repository<APIUser>().GetById(APIUserId);
    }

    /// <summary>
    /// One upload (import) of a user, in a job flavour; the configured import flavour counts as video.
    /// </summary>
    public class ImportReport
    {
        public int ImportReportId { get; set; }

        public int APIUserId { get; set; }

        public Guid jobflavourid { get; set; }

        public DateTime CreatedDate { get; set; }
    }

    /// <summary>
    /// One transcode of a user, in a job flavour; the configured import flavour counts as video.
    /// </summary>
    public class TranscodeReport
    {
        public int TranscodeReportId { get; set; }

        public int APIUserId { get; set; }

        public Guid jobflavourid { get; set; }

        public DateTime CreatedDate { get; set; }
    }
}
