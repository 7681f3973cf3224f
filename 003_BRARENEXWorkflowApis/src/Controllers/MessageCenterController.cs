/*
 * Exposes the message center over HTTP under the message-center prefix, with each action handing a
 * DTO or id to the message-center transaction and wrapping its result in OkResponse. Before the
 * call, actions that act for the caller overwrite owner, recipient or sender fields with ApiUserId
 * and ApiUserName, so such values sent by the client are discarded. Rights validation covers every
 * action, and the adding, status-changing, deleting and reply-reading actions are also audited.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.MessageCenter;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Declared on the class, so rights are checked before every action below, not just the audited
    /// ones.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("message-center")]
    public class MessageCenterController : BaseController
    {
        /// <summary>
        /// Every action delegates to this transaction.
        /// </summary>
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
        /// <summary>
        /// The caller sends the message; it is its owner.
        /// </summary>
        [HttpPost]
        [Audit("MessageCenter", "AddNewMessage", "", "input.VariableName")]
        [Route("")]
        [ValidateModel]
        public HttpResponseMessage AddNewMessage(MessageDto input)
        {
            // Set after model binding, so an OwnerId in the request body is replaced by the
            // authenticated caller.
            input.OwnerId = ApiUserId;
            var message = _messageCenterTransaction.AddNewMessage(input);
            return OkResponse(message);
        }

        /// <summary>
        /// The recipient (the caller) marks the message read or unread.
        /// </summary>
        [Route("{messageId:int:min(1)}")]
        [Audit("MessageCenter", "UpdateMessageStatus", "messageId", "")]
        [HttpPut]
        public HttpResponseMessage UpdateMessageStatus(int messageId, MessageDto input)
        {
            // The route id overrides any MessageId in the body, and the caller is passed as
            // recipient whatever ToUserId was sent.
            input.MessageId = messageId;
            input.ToUserId = ApiUserId;
            var message = _messageCenterTransaction.UpdateMessageStatus(input);
            return OkResponse(message);
        }

        /// <summary>
        /// The int:min(1) constraint on the other routes means a path such as message-center/0 or
        /// message-center/abc matches no id route, while this literal segment is matched by its own
        /// template.
        /// </summary>
        [Route("sent-messages")]
        [HttpGet]
        public HttpResponseMessage GetSentMessages()
        {
            // Only OwnerId is filled, so the query is keyed on the caller as sender.
            var messages = _messageCenterTransaction.GetSentMessages(new MessageDto { OwnerId = ApiUserId });
            return OkResponse(messages);
        }

        /// <summary>
        /// The messages the caller received; the ownerId and flag the panel sends narrow nothing, a
        /// user seeing only what was sent to it.
        /// </summary>
        [Route("received-messages")]
        [HttpGet]
        public HttpResponseMessage GetReceivedMessages([FromUri]int ownerId = 0, string flag = "")
        {
            var messages = _messageCenterTransaction.GetReceivedMessages(new MessageDto { ToUserId = ApiUserId });
            return OkResponse(messages);
        }

        [Route("{messageId:int:min(1)}")]
        [Audit("MessageCenter", "DeleteMessage", "messageId", "")]
        [HttpDelete]
        public HttpResponseMessage DeleteMessage(int messageId)
        {
            // The caller's id travels with the message id, and the transaction's returned status
            // is sent back as is.
            var status = _messageCenterTransaction.DeleteMessage(messageId, ApiUserId);
            return OkResponse(status);
        }

        [HttpGet]
        [Audit("MessageCenter", "MessageReplies", "messageId", "")]
        [Route("{messageId:int:min(1)}/message-replies")]
        public HttpResponseMessage MessageReplies(int messageId)
        {
            // Only MessageId is filled in the DTO, with no caller id added.
            var messageReplies = _messageCenterTransaction.GetMessageReplies(new MessageRepliesDto { MessageId = messageId });
            return OkResponse(messageReplies);
        }

        /// <summary>
        /// The caller replies to the message.
        /// </summary>
        [Route("{messageId:int:min(1)}/message-replies")]
        [Audit("MessageCenter", "AddMessageReply", "", "input.VariableName")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage AddMessageReply(MessageReplyDto input)
        {
            // Sender id and display name come from the authenticated caller, replacing anything in
            // the body.
            input.FromUserId = ApiUserId;
            input.FromUserName = ApiUserName;
            var reply = _messageCenterTransaction.AddMessageReply(input);
            return OkResponse(reply);
        }

        /// <summary>
        /// GET, PUT and DELETE share this template and are told apart by HTTP verb; the route name
        /// allows URLs to be generated for it.
        /// </summary>
        [Route("{messageId:int:min(1)}", Name = "GetMessageDetails")]
        [HttpGet]
        public HttpResponseMessage GetMessageDetails(int messageId)
        {
            var message = _messageCenterTransaction.GetMessageDetails(messageId);
            return OkResponse(message);
        }
    }
}
