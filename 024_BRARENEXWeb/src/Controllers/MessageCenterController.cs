using BRARENEX.Common.Constants.Helpers;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.ActionResultFilters;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.MessageCenter;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class MessageCenterController : BaseController
    {
        private readonly MessageCenterServiceClient _messageClient;

        #region Ctor

        public MessageCenterController()
        {
            _messageClient = new MessageCenterServiceClient();
        }

        #endregion

        #region New Message

        //Page
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult NewMessage()
        {
            return View();
        }

        //Ajax
        [HttpPost]
        public ActionResult SendNewMessage(NewMessageModel newMessage)
        {
            return ModelState.IsValid
                        ? _messageClient.SendMessage(newMessage).GetDefaultCrudActionResult(RefreshGridId.TelerikGridSentMessages)
                        : this.AjaxFormFailedValidationActionResult();
        }

        #endregion

        #region Sent Messages

        //Page
        [LayoutInjecter(Layouts.List)]
        public ActionResult SentMessages()
        {
            return View();
        }

        //Ajax
        public PartialViewResult ListSentMessages(MessageSearchModel searchModel)
        {
            var gridModel = _messageClient.GetSentMessages(searchModel);
            return PartialView(MVC.MessageCenter.Views.Sent_Messages_List_Table, gridModel);
        }

        #endregion

        #region Received Messages 

        //Page
        [LayoutInjecter(Layouts.List)]
        public ActionResult ReceivedMessages()
        {
            return View();
        }

        //Ajax
        public PartialViewResult ListReceivedMessages(MessageSearchModel searchModel)
        {
            var gridModel = _messageClient.GetReceivedMessages(searchModel);
            return PartialView(MVC.MessageCenter.Views.Received_Messages_List_Table, gridModel);
         }

        #endregion

        #region Message Controls

        //Ajax
        public ActionResult DeleteMessage(int messageId)
        {
            return _messageClient.DeleteMessage(messageId).GetDefaultCrudActionResult(RefreshGridId.TelerikGridReceivedMessages);
        }

        //Ajax
        public ActionResult ChangeMessageStatus(int messageId, int toUserId, bool newStatus, string refreshDialog = null, bool onlyRead = false)
        {
            return _messageClient.ChangeStatus(messageId, toUserId, newStatus, onlyRead).GetDefaultCrudActionResult(RefreshGridId.TelerikGridReceivedMessages);
        }

        //Page
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult ShowMessageDetails(int messageId, string errorCode = null, bool reCalled = false)
        {
            var messageModel = _messageClient.GetMessageDetails(messageId);
            messageModel.ReCalled = reCalled;
            messageModel.ErrorCode = errorCode;
            return View(MVC.MessageCenter.Views.ShowDetails, messageModel);
        }

        //Ajax
        [HttpPost]
        public ActionResult SendMessageReply(MessageReplyModel messageReplies)
        {
            return ModelState.IsValid
                        ? _messageClient.ReplyMessage(messageReplies).GetDefaultCrudActionResult()
                        : this.AjaxFormFailedValidationActionResult();
        }

        //Ajax
        public PartialViewResult ListUserReceivedMessages(int userId)
        {
            var searchModel = new MessageSearchModel();
            searchModel.ReceiverId = userId;
            searchModel.ForwardStatus = MessageForwardStatus.Received;
            var messages = _messageClient.GetReceivedMessages(searchModel);
            return PartialView(MVC.Shared.Views.MessageCenter.User_Received_List,searchModel);
        }
        #endregion


    }
}
