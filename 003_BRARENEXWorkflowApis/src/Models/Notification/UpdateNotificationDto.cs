/*
 * Notification update request: a user id and a string Flag, plus StatusDto's status.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Models.Notification
{
    public class UpdateNotificationDto : StatusDto
    {
        public int UserId { get; set; }
        public string Flag { get; set; }
    }
}
