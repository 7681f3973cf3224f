using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    /// <summary>
    /// One page of database users; TotalRecords counts all matches, not just this page, so clients
    /// can size paging.
    /// </summary>
    public class DatabaseUsersDto : StatusDto
    {
        public IList<DatabaseUserDto> DatabaseUsers { get; set; }
        public int TotalRecords { get; set; }
        /// <summary>
        /// The names of the list's columns.
        /// </summary>
        public List<string> Headers { get; set; }
    }
}
