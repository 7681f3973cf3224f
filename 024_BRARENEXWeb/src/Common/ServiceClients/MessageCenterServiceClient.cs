using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.MessageCenter;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each call here returns null for every argument, so pages using it need a null check before
    /// reading the model.
    /// </summary>
    public class MessageCenterServiceClient : ServiceClientBase
    {
        public NewMessageModel AddNewMessage(NewMessageModel newMessage)
        {
            return null;
        }

        public MessagesModel ListSentMessages()
        {
            return null;
        }

        /// <summary>
        /// Defaults of zero and an empty flag apply when the caller passes neither; the result is
        /// null in every case.
        /// </summary>
        public MessagesModel ListReceivedMessages(int ownerId = 0, string flag = "")
        {
            return null;
        }

        public StatusModel DeleteMessage(int messageId)
        {
            return null;
        }

        public MessageRepliesModel MessageDetails(int messageId)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than echoing the reply back, so the caller cannot read an assigned
        /// identifier from the result.
        /// </summary>
        public MessageReplyModel AddMessageReply(MessageReplyModel messageReplies)
        {
            return null;
        }

        public StatusModel ChangeMessageStatus(NewMessageModel messageModel)
        {
            return null;
        }

        public NewMessageModel GetMessageDetail(int messageId)
        {
            return null;
        }
    }
}
