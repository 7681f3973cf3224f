/*
 * Lets the signed-in user list, read, mark as read and delete notifications under the
 * notifications prefix. Each action wraps its body in WrapResponse and reads the caller's id with
 * CurrentApiUserId. It then calls the notification transaction and returns that result with status
 * 200. The caller's id (or 0 when there is none) is set as UserId on the list search and on the
 * mark-as-read request, and it is passed first to delete. Reading a single notification uses only
 * the route id.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Notification;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Attributes.Filters;

using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;

namespace BRARENEX.Workflow.Apis.Controllers
{
    #region Notifications

    [RoutePrefix("notifications")]
    [ValidateRights]
    public class NotificationsController : BaseController
    {
        /// <summary>
        /// The interface is written with its full namespace, although the Transactions.Interfaces
        /// using directive already brings it into scope.
        /// </summary>
        private readonly BRARENEX.Workflow.Apis.Transactions.Interfaces.INotificationTransaction _notificationTransaction;

        public NotificationsController(BRARENEX.Workflow.Apis.Transactions.Interfaces.INotificationTransaction notificationTransaction) 
        {
            _notificationTransaction = notificationTransaction;
        }

        

        [Route("")]
        [HttpGet]
        public HttpResponseMessage ListAllNotifications([FromUri] NotificationSearchDto searchDto) 
        {
            return WrapResponse(() => {

                
                int? apiUserId = CurrentApiUserId(); //get from token   
                var responseMessage = new HttpResponseMessage();

                // Have to pass the UserId. So, just Replaced NullObject with zero 
                // a call without a query binds no search
                searchDto = searchDto ?? new NotificationSearchDto();
                // EnsureValidRange runs on the non-null search object before UserId is assigned.
                searchDto.EnsureValidRange();
                // This assignment overrides any UserId bound from the query, so the listing is
                // always requested for the token's user.
                searchDto.UserId = apiUserId ?? 0;
                var response = _notificationTransaction.ListAllNotifications(searchDto);
                
                
                
                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);                

                return responseMessage;




            });
        }

        [Route("{notificationId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetNotificationDetail(int notificationId) 
        {
            return WrapResponse(() => {


                int? apiUserId = CurrentApiUserId(); //get from token   
                var responseMessage = new HttpResponseMessage();

                // Only the route id is passed on, and the caller's id is read but not handed to
                // the transaction.
                var response = _notificationTransaction.GetNotificationDetails(notificationId);

                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;

            });
        }

        /// <summary>
        /// The action binds no body and no id, so ValidateModel has no model parameter to check
        /// here.
        /// </summary>
        [Audit("Notification", "MarkAsReadNotification")]
        [ValidateModel]
        [HttpPut]
        [Route("")]
        public HttpResponseMessage MarkAsReadNotification() 
        {
            return WrapResponse(() => {


                int? apiUserId = CurrentApiUserId(); //get from token   
                var responseMessage = new HttpResponseMessage();

                // The only data sent is the caller's UserId, so no notification id reaches the
                // transaction.
                var response = _notificationTransaction.MarkAsReadNotification(new UpdateNotificationDto { UserId = apiUserId ?? 0 });


                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;


            });
        }


        /// <summary>
        /// Two routes share this action: a DELETE on the bare prefix binds nothing, so the default
        /// 0 is passed, while DELETE .../5 passes 5. Because min(1) keeps an explicit 0 or a
        /// negative id off the second route, a value of 0 can only come from the bare route.
        /// </summary>
        [Audit("Notification", "DeleteNotification", "notificationId")]
        [HttpDelete]
        [Route("")]
        [Route("{notificationId:int:min(1)}")]
        public HttpResponseMessage DeleteNotification(int notificationId = 0) 
        {
            return WrapResponse(() => {


                int? apiUserId = CurrentApiUserId(); //get from token   
                var responseMessage = new HttpResponseMessage();

                // The user id comes first and the notification id second here, unlike
                // GetNotificationDetails, which takes the id alone.
                var response = _notificationTransaction.DeleteNotification(apiUserId ?? 0, notificationId);

                responseMessage = Request.CreateResponse(HttpStatusCode.OK, response);

                return responseMessage;

            });
        }
    }
    #endregion
}
