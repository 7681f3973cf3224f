using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.MessageCenter;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class MessageCenterTransaction : TransactionBase, IMessageCenterTransaction
    {
        
        public MessageDto AddNewMessage(MessageDto messageDto)
        {
            return null;
        }

        
        public MessagesDto GetSentMessages(MessageDto creteria)
        {
            return null;
        }

        public MessagesDto GetReceivedMessages(MessageDto creteria)
        {
            return null;
        }

        
        public StatusDto DeleteMessage(int messageId, int apiUserId)
        {
            return null;
        }

        
        public MessageRepliesDto GetMessageReplies(MessageRepliesDto creteria)
        {
            return null;
        }

        
        public MessageReplyDto AddMessageReply(MessageReplyDto messageReplyDto)
        {
            return null;
        }

        
        public MessageDto GetMessageDetails(int messageId)
        {
            return null;
        }

        
        public MessageDto UpdateMessageStatus(MessageDto messageDto)
        {
            return null;
        }
    }
}
