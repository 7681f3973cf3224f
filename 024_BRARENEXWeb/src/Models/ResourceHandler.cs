namespace BRARENEX.Web.Models
{
    /// <summary>
    /// The answer a page's script gets for an action on a resource: whether it was done and the message to show.
    /// </summary>
    public class ResourceHandler
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public int ResourceId { get; set; }

        public static ResourceHandler Create(bool isSuccess)
        {
            return new ResourceHandler { IsSuccess = isSuccess, Message = isSuccess ? "The changes have been saved." : "The changes could not be saved." };
        }

        public static ResourceHandler CreateUpdateMessage(bool isSuccess)
        {
            return new ResourceHandler { IsSuccess = isSuccess, Message = isSuccess ? "The record has been updated." : "The record could not be updated." };
        }
    }
}
