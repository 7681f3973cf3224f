/*
 * Search input for database tasks that adds a Flag to the inherited paging fields, while
 * DatabaseId is kept out of serialized input.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    public class DatabaseTaskSearchDto : PaginationDto
    {
        [IgnoreDataMember]
        public int DatabaseId { get; set; }
        public string Flag { get; set; }
    }
}
