using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.MessageCenter;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Providers;
using BRARENEX.Workflow.Apis.Providers.Interfaces;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("message-center")]
    public class MessageCenterController : BaseController
    {
        private readonly IMessageCenterTransaction _messageCenterTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IEmailsTransaction _emailsTransaction;
        private readonly IUserTransaction _userTransaction;
        public MessageCenterController(IMessageCenterTransaction messageCenterTransaction
            , IUserPermissionsTransaction userPermTransaction , IUserTransaction userTransaction, IEmailsTransaction emailTransaction)
        {
            _messageCenterTransaction = messageCenterTransaction;
            _userPermTransaction = userPermTransaction;
            _userTransaction = userTransaction;
            _emailsTransaction = emailTransaction;
        }
        [HttpPost]
        [Audit("MessageCenter", "AddNewMessage", "", "input.VariableName")]
        [Route("")]
        [ValidateModel]
        public HttpResponseMessage AddNewMessage(MessageDto input)
        {
            var userDetails = GetUserData(true);
            int ownerId = GetOwnerId(input.OwnerId, userDetails.UserId);
            if (input.RecieverID == 0 && !string.IsNullOrWhiteSpace(input.RecieverEmail))
            {
                var receiverData = _userTransaction.GetUserByEmail(input.RecieverEmail);
                if (receiverData != null) input.RecieverID = receiverData.UserId;
                var mailer = new EmailManager();
                mailer.SendSimpleEmail(input.RecieverEmail, SenderEmailAddress, "", "", string.Format(EmailConstants.Subject_Message), string.Format(EmailConstants.Message_MessageCenter, input.VariableName, input.Body, string.Join(" ", userDetails.Counties.Select(s => s.CountyName)) + " County<br>" + AppUrl));
            }
            int messageCenter = _messageCenterTransaction.AddMessage(input, userDetails.UserId);
            if (ownerId != 0) _messageCenterTransaction.UpdateMessageOwner(messageCenter, ownerId);
            return OkResponse(new { input.RecieverEmail });        
        }
        private int GetOwnerId(int ownerId, int userId)
        {
            if (ownerId != 0)return ownerId;
            switch (userId)
            {
                case (int)UserTypes.AssessorClerk:
                    ownerId = (int) UserTypes.Assessor;
                    break;
                case (int)UserTypes.SchoolClerk:
                    ownerId =  (int)UserTypes.School;
                    break;
                default:
                    ownerId = userId;
                    break;
            }
            return ownerId;
        }
        [Route("{messageId:int:min(1)}")]
        [Audit("MessageCenter", "UpdateMessageStatus", "messageId", "")]
        [HttpPut]
        public HttpResponseMessage UpdateMessageStatus(int messageId, MessageDto input)
        {
            var apiUserId = GetApiUserId(false);
            if (input.OwnerId != 0)
            {
                var sentBy = _messageCenterTransaction.GetMessageByOwnerId(messageId, apiUserId);
                if (sentBy > 0)
                {
                    _messageCenterTransaction.UpdateMessageStatus(input, messageId);
                }
            }
            var ownerId = GetOwnerId(input.OwnerId, apiUserId);
            if (input.RecieverID == apiUserId) _messageCenterTransaction.UpdateMessageStatus(input, messageId);
            if (input.RecieverID == apiUserId) _messageCenterTransaction.UpdateMessageOwner(messageId, ownerId);

            return OkResponse();
        }
        [Route("sent-messages")]
        [HttpGet]
        public HttpResponseMessage GetSentMessages()
        {
            var userDetails = GetUserData(true);
            var apiUserId = GetApiUserId(true);
            int ownerId = GetOwnerId(0, userDetails.UserId);
            var messages = _messageCenterTransaction.GetSentMessages(apiUserId, ownerId);
            foreach (var message in messages)
            {
                message.UserCounty = userDetails.County + " County";
                if (message.IsSentByMe && message.OtherPersonId > 0)
                {
                    var otherPerson = _userTransaction.GetUserByEmail(message.OtherPersonEmail);
                    message.OtherPersonId = otherPerson.UserId;
                    message.OtherPersonCounty = otherPerson.County;
                }
            }
            if (apiUserId != ownerId)
                messages = messages.Where(w => w.OwnerId == ownerId).ToList();

            return OkResponse(messages);
        }
        [Route("received-messages")]
        [HttpGet]
        public HttpResponseMessage GetReceivedMessages([FromUri]int ownerId = 0, string flag = "")
        {
            var userDetails = GetUserData(true);
            var apiUserId = GetApiUserId(true);
            var messages = _messageCenterTransaction.GetReceivedMessages(apiUserId, ownerId);
            foreach (var message in messages)
            {
                message.UserCounty = userDetails.County + " County";
            }
            if (ownerId != 0 && flag == "Dashboard" && !ConditionalApiUserId.Contains(apiUserId))
                messages = messages.Where(w => w.OwnerId == ownerId).ToList();
            int countyId = ProvisioningProvider.SearchUser<int>(s => s.UserId == ownerId, u => u.County_ID).FirstOrDefault();
            if (ownerId != 0 && flag == "" && countyId != userDetails.Counties[0].CountyId)
                messages = messages.Where(w => w.OwnerId == GetOwnerId(ownerId, apiUserId)).ToList();
            foreach (var message in messages)
            {
                if (!message.IsSentByMe || message.OtherPersonId == 0) continue;
                var otherPerson = _userTransaction.GetUserByEmail(message.OtherPersonEmail);
                message.OtherPersonCounty = otherPerson.County;
            }
            return OkResponse(messages);
        }

        [Route("{messageId:int:min(1)}")]
        [Audit("MessageCenter", "DeleteMessage", "messageId", "")]
        [HttpDelete]
        public HttpResponseMessage DeleteMessage(int messageId)
        {
            var apiUserId = GetApiUserId(false);
            _messageCenterTransaction.DeleteMessage(messageId, apiUserId);
            return OkResponse();
        }

        [HttpGet]
        [Audit("MessageCenter", "MessageReplies", "messageId", "")]
        [Route("{messageId:int:min(1)}/message-replies")]
        public HttpResponseMessage MessageReplies(int messageId)
        {
            var apiUserId = GetApiUserId(false);
            var messageReplies = _messageCenterTransaction.GetMessageReplies(messageId, apiUserId);
            return OkResponse(messageReplies);
        }

        [Route("{messageId:int:min(1)}/message-replies")]
        [Audit("MessageCenter", "AddMessageReply", "", "input.VariableName")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage AddMessageReply(MessageReplyDto input)
        {
            var apiUserId = GetApiUserId(false);
            int id = _messageCenterTransaction.AddMessageReply(input.MessageId, apiUserId, input.Message);
            return OkResponse(id);
        }
        [Route("{messageId:int:min(1)}", Name = "GetMessageDetails")]
        [HttpGet]
        public HttpResponseMessage GetMessageDetails(int messageId)
        {
            var apiUserId = GetApiUserId(false);
            var message = _messageCenterTransaction.GetMessageDetails(messageId, apiUserId);
            return OkResponse(message);
        }
    }
}
