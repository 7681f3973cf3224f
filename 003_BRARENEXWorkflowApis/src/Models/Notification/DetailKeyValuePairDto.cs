/*
 * One entry of NotificationDto.Details: a string key and value.
 */
namespace BRARENEX.Workflow.Apis.Models.Notification
{
    public class DetailKeyValuePairDto
    {
        public string Key;
        public string Value;
    }
}
