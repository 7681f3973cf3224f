namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's message center (MessageCenterController, prefix "message-center").
    /// A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class MessageCenterController
    {
        public const string AddNewMessage = "message-center";
        public const string ListSentMessages = "message-center/sent-messages";
        public const string ListReceivedMessages = "message-center/received-messages";
        public const string DeleteMessage = "message-center/{messageId}";
        public const string MessageReplies = "message-center/{messageId}/message-replies";
        public const string AddMessageReply = "message-center/{messageId}/message-replies";
        public const string ChangeMessageStatus = "message-center/{messageId}";
        public const string GetMessageDetail = "message-center/{messageId}";
    }
}
