namespace BRARENEX.Workflow.Apis.Models.Databases
{
    using System.Runtime.Serialization;

    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// Restore request that also carries paging fields from PaginationDto. DatabaseId is not
    /// serialized, so it has to be set on the server, not read from the request body.
    /// </summary>
    public class RestoreDatabaseDto : PaginationDto
    {
        /// <summary>
        /// Gets or sets the database id where we need to restore a database
        /// </summary>
        [IgnoreDataMember]
        public int DatabaseId { get; set; }

        /// <summary>
        /// Gets or sets name of backup device(or backup file full path) from where to restore the backup
        /// </summary>
        public string BrowsePath { get; set; }

        /// <summary>
        /// Gets or sets the website id to which the source database will be restored
        /// </summary>
        public int WebsiteId { get; set; }
    }
}
