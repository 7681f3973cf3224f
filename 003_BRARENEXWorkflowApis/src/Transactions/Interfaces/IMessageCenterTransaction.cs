using BRARENEX.Workflow.Apis.Models.MessageCenter;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for internal messages, their replies and their read status.
    /// </summary>
    public interface IMessageCenterTransaction
    {
        MessageDto AddNewMessage(MessageDto messageDto);

        /// <summary>
        /// The same MessageDto type serves as the search criteria for both sent and received lists.
        /// </summary>
        MessagesDto GetSentMessages(MessageDto creteria);
        MessagesDto GetReceivedMessages(MessageDto creteria);

        StatusDto DeleteMessage(int messageId, int apiUserId);

        MessageRepliesDto GetMessageReplies(MessageRepliesDto creteria);

        MessageReplyDto AddMessageReply(MessageReplyDto messageReplyDto);
        MessageDto GetMessageDetails(int messageId);
        MessageDto UpdateMessageStatus(MessageDto messageDto);

        /// <summary>
        /// The host messages collected from the panel's components, by category, newest first.
        /// </summary>
        System.Collections.Generic.List<Models.Servers.MessageCenterDto> GetAllMessagesByCategory();

        /// <summary>
        /// Keeps the SPLA report's server names, organizations and environment types on its host messages.
        /// </summary>
        StatusDto UpdateSPLAMessages(Models.Servers.SPLAMessagesWrapperModel splaMessages);
    }
}
