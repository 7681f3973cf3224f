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
    }
}
