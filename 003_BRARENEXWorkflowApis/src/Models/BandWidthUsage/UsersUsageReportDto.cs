using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    public class UsersUsageReportDto : StatusDto
    {
        public IList<UserUsageReportDto> UsersList { get; set; }

        /// <summary>
        /// Count of all matching rows before paging, so it can exceed the number of entries in
        /// UsersList.
        /// </summary>
        public int TotalRecords { get; set; }

        /// <summary>
        /// The users' bandwidth (usersUsages) or disk usage (DiskUsageUserList), one row per user.
        /// </summary>
        public List<UsersUsageDto> usersUsages { get; set; }
        public List<UsersUsageDto> DiskUsageUserList { get; set; }
    }
}
