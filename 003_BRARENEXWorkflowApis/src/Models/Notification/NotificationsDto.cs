/*
 * A list of notifications with a TotalRecords count and the status inherited from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Models.Notification
{
    public class NotificationsDto : StatusDto
    {
        public List<NotificationDto> Notifications { get; set; }
        public int TotalRecords { get; set; }
    }
}
