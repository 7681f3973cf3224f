/*
 * Calls the message-center routes of MessageCenterController, each with a URL built from the
 * service root and, where one message is meant, its messageId. Reads go through HttpRequestHelper
 * with GET, while adds, replies, status changes and deletes go through SendStatus, so their
 * outcome is read from the returned status. Each call builds its own URL, so nothing ties one call
 * to another.
 */
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.MessageCenter;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Messages between panel users through the back end's message-center routes; an add, change
    /// or delete reads its outcome from the answer's status.
    /// </summary>
    public class MessageCenterServiceClient : ServiceClientBase
    {
        public NewMessageModel AddNewMessage(NewMessageModel newMessage)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MessageCenterController.AddNewMessage);
            // No id is added to the URL: the new message is described only by the posted model,
            // and the same model type is what comes back.
            return SendStatus<NewMessageModel>(System.Net.Http.HttpMethod.Post, url, newMessage);
        }

        public MessagesModel ListSentMessages()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MessageCenterController.ListSentMessages);
            return HttpRequestHelper<MessagesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Defaults of zero and an empty flag apply when the caller passes neither.
        /// </summary>
        public MessagesModel ListReceivedMessages(int ownerId = 0, string flag = "")
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MessageCenterController.ListReceivedMessages);
            // Both values are always added, even the defaults, so the back end receives ownerId
            // and flag as zero and an empty string when the caller gives neither.
            url.AddParameter("ownerId", ownerId);
            url.AddParameter("flag", flag);
            return HttpRequestHelper<MessagesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteMessage(int messageId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MessageCenterController.DeleteMessage);
            url.AddParameter("messageId", messageId);
            // DELETE with no model; the id in the URL is the only input.
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        public MessageRepliesModel MessageDetails(int messageId)
        {
            // Reads the replies of one message, while GetMessageDetail reads the message itself
            // from a different route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MessageCenterController.MessageReplies);
            url.AddParameter("messageId", messageId);
            return HttpRequestHelper<MessageRepliesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public MessageReplyModel AddMessageReply(MessageReplyModel messageReplies)
        {
            // The reply's MessageId fills the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MessageCenterController.AddMessageReply);
            // The id goes both into the URL and inside the posted model; a null messageReplies
            // throws a NullReferenceException here, before any request.
            url.AddParameter("messageId", messageReplies.MessageId);
            return SendStatus<MessageReplyModel>(System.Net.Http.HttpMethod.Post, url, messageReplies);
        }

        public StatusModel ChangeMessageStatus(NewMessageModel messageModel)
        {
            // The message's MessageId fills the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MessageCenterController.ChangeMessageStatus);
            // Sends the whole message model by PUT with its id also in the URL; a null
            // messageModel throws a NullReferenceException here, before any request.
            url.AddParameter("messageId", messageModel.MessageId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, messageModel);
        }

        public NewMessageModel GetMessageDetail(int messageId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MessageCenterController.GetMessageDetail);
            url.AddParameter("messageId", messageId);
            return HttpRequestHelper<NewMessageModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
