namespace BRARENEX.Workflow.Apis.Models.Databases
{
    using System.Collections.Generic;

    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// One page of databases. TotalRecords counts every matching record, not just the ones in this
    /// page, so callers can work out the page count.
    /// </summary>
    public class DatabasesDto : StatusDto
    {
        /// <summary>
        /// Gets or sets the list of databases
        /// </summary>
        public IList<DatabaseDto> Databases { get; set; }

        /// <summary>
        /// Gets or sets the total records matching the criteria without pagination
        /// </summary>
        public int TotalRecords { get; set; }

        /// <summary>
        /// The names of the list's columns
        /// </summary>
        public List<string> Headers { get; set; }
    }
}
