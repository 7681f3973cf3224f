/*
 * Widget search paging criteria with a user id that IgnoreDataMember leaves out of data contract
 * serialization.
 */
namespace BRARENEX.Workflow.Apis.Models.Widget
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Runtime.Serialization;

    public class WidgetSearchDto : PaginationDto
    {
        [IgnoreDataMember]
        public int UserId { get; set; }
    }
}
