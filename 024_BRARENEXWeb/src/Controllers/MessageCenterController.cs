/*
 * An MVC controller for an in-app message center where users write messages to other users, list
 * what they have sent and received, delete messages, change their status, open their details and
 * reply. Page actions return views with a layout, and Ajax actions return grid partials or a
 * script status message. Every add, change and delete passes the service's StatusModel through
 * CrudActionResult, which decides the message text and whether the dialog closes and the grid
 * refreshes. Posted forms check the model state first and give the validation answer without
 * calling the service when it fails.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.MessageCenter;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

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
            // the users the message can go to
            var users = new UsersServiceClient().GetAllUsers(new Models.User.UsersSearchModel());
            // A missing response or a missing user list becomes an empty list, so the view always
            // gets a list to loop over.
            ViewBag.Users = users == null || users.Users == null ? new System.Collections.Generic.List<Models.User.UserModel>() : users.Users;
            return View(new NewMessageModel());
        }

        //Ajax
        [HttpPost]
        public ActionResult SendNewMessage(NewMessageModel newMessage)
        {
            // The message is only sent to the service when the posted form binds and validates.
            return ModelState.IsValid
                        ? CrudActionResult(_messageClient.AddNewMessage(newMessage))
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
            var gridModel = _messageClient.ListSentMessages();
            return PartialView("Sent_Messages_List_Table", gridModel);
        }

        #endregion

        #region Received Messages 

        //Page
        [LayoutInjecter(Layouts.List)]
        public ActionResult ReceivedMessages()
        {
            return View(new TemplateModel());
        }

        //Ajax
        public PartialViewResult ListReceivedMessages(MessageSearchModel searchModel)
        {
            // Received messages are filtered by the owner id taken from the search model.
            var gridModel = _messageClient.ListReceivedMessages(searchModel.OwnerId);
            return PartialView("Received_Messages_List_Table", gridModel);
         }

        #endregion

        #region Message Controls

        //Ajax
        public ActionResult DeleteMessage(int messageId)
        {
            return CrudActionResult(_messageClient.DeleteMessage(messageId));
        }

        //Ajax
        public ActionResult ChangeMessageStatus(int messageId, int toUserId, bool newStatus, string refreshDialog = null, bool onlyRead = false)
        {
            // The status change only needs the message id, the recipient and the new status, so it
            // is sent as a NewMessageModel with just those three set.
            return CrudActionResult(_messageClient.ChangeMessageStatus(new NewMessageModel { MessageId = messageId, ToUserId = toUserId, MessageStatus = newStatus }));
        }

        //Page
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult ShowMessageDetails(int messageId, string errorCode = null, bool reCalled = false)
        {
            var messageModel = _messageClient.MessageDetails(messageId);
            // The back flag and the error code come from the request, not from the service, and
            // are put on the model before the ShowDetails view is rendered.
            messageModel.IsBack = reCalled;
            messageModel.ErrorCode = errorCode;
            return View("ShowDetails", messageModel);
        }

        //Ajax
        [HttpPost]
        public ActionResult SendMessageReply(MessageReplyModel messageReplies)
        {
            return ModelState.IsValid
                        ? CrudActionResult(_messageClient.AddMessageReply(messageReplies))
                        : this.AjaxFormFailedValidationActionResult();
        }

        //Ajax
        public PartialViewResult ListUserReceivedMessages(int userId)
        {
            // The owner comes from the userId parameter rather than a posted search model, and the
            // list is shown with a separate user partial.
            var searchModel = new MessageSearchModel();
            searchModel.OwnerId = userId;
            var messages = _messageClient.ListReceivedMessages(searchModel.OwnerId);
            return PartialView("MessageCenter/User_Received_List", messages);
        }
        #endregion

        #region Results

        /// <summary>
        /// The answer to an add, change or delete: the back end's status, or a failure when it
        /// did not answer.
        /// </summary>
        private ActionResult CrudActionResult(StatusModel status)
        {
            if (status == null)
            {
                return JsStatusMessage(false, "The message center did not answer.");
            }
            // a refusal may come with a success status and its error code
            var success = status.IsSuccess && string.IsNullOrEmpty(status.ErrorCode);
            // The dialog closes and the grid refreshes only on success; for example, IsSuccess
            // true with a non-empty ErrorCode still shows ErrorDesc and leaves the dialog open.
            return JsStatusMessage(success, success ? "Done." : status.ErrorDesc, closeDialog: success, refresh: success);
        }

        /// <summary>
        /// The answer to a form whose fields did not validate.
        /// </summary>
        private ActionResult AjaxFormFailedValidationActionResult()
        {
            // The service is not called here, so nothing is saved until the form is posted again.
            return JsStatusMessage(false, "Please correct the marked fields.");
        }

        #endregion
    }
}
