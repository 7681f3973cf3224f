/*
 * Paged notification search request carrying a user id and an IsRead flag.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Models.Notification
{
    public class NotificationSearchDto : PaginationDto
    {
        public int UserId { get; set; }
        public bool IsRead { get; set; }
    }
}
