using Autofac.Integration.WebApi;
using BRARENEX.Common.Constants.Constants;
using BRARENEX.Common.Exceptions;
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    public class UnhandledExceptionAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext context)
        {
            if (context.Exception is ArgumentNullException argumentNullEx)
            {
                var argumentNullExResponse =
                    context.Request.CreateResponse(HttpStatusCode.PreconditionFailed,
                        argumentNullEx.Message);
                if (argumentNullEx.Message.Contains(BaseConstants.TokenErrorText) || argumentNullEx.Message.Contains(BaseConstants.UserNotFoundOrExpiredError))
                {
                    argumentNullExResponse =
                        context.Request.CreateResponse(HttpStatusCode.Unauthorized,
                            argumentNullEx.Message);
                }
                context.Response = argumentNullExResponse;
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;
            }
            else if (context.Exception is ProvisioningException provisioningEx)
            {
                var provisioningExResponse =
                    context.Request.CreateResponse(HttpStatusCode.ServiceUnavailable,
                        provisioningEx.Message);
                context.Response = provisioningExResponse;
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;
            }
            else if (context.Exception is BackgroundApiAccessException backgroundApiEx)
            {
                var backgroundApiResponse =
                    context.Request.CreateResponse(HttpStatusCode.ServiceUnavailable,
                        backgroundApiEx.Message);
                context.Response = backgroundApiResponse;
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;

            }
            else if (context.Exception is ConflictException conflictEx)
            {
                context.Response = context.Request.CreateResponse(HttpStatusCode.Conflict, conflictEx.Message);
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;
            }else if (context.Exception is BadRequestException badRequestEx)
            {
                var badRequestResponse =
                    context.Request.CreateResponse(HttpStatusCode.PreconditionFailed,
                        badRequestEx.Message);
                context.Response = badRequestResponse;
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;
            }
            else
            {
                var messageDto = new TransactionMessageDto { Messages = { context.Exception.Message } };
                var unHandleExResponse =
                    context.Request.CreateResponse(HttpStatusCode.ExpectationFailed,
                        messageDto);
                context.Response = unHandleExResponse;
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;
            }
        }

        
    }
}
