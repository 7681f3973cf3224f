/*
 * Returns a set of tasks for one database, with TotalRecords, the column names in Headers, and the
 * inherited status fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    public class DatabaseTasksDto : StatusDto  
    {
        public IList<DatabaseTaskDto> DatabaseTasks { get; set; }
        public int DatabaseId { get; set; }
        public int TotalRecords { get; set; }
        /// <summary>
        /// The names of the list's columns.
        /// </summary>
        public List<string> Headers { get; set; }
    }
}
