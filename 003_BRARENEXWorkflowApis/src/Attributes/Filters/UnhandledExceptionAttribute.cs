/*
 * Turns exceptions thrown by Web API actions into HTTP responses with a JSON content type,
 * choosing the status code by exception type and using the exception message as the body.
 * Provisioning and background-API failures, and any unlisted exception other than ApiException,
 * are also written to the error log. The public LogError overload lets other code log a request's
 * failure the same way. Argument-null, conflict and bad-request failures are answered without
 * logging.
 */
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
            // The branches are tested in order, so the first matching type decides the status
            // code.
            if (context.Exception is ArgumentNullException argumentNullEx)
            {
                var argumentNullExResponse =
                    context.Request.CreateResponse(HttpStatusCode.PreconditionFailed,
                        argumentNullEx.Message);
                // A message carrying the token-error or user-not-found text turns the default 412
                // into 401.
                if (argumentNullEx.Message.Contains(BaseConstants.TokenErrorText) || argumentNullEx.Message.Contains(BaseConstants.UserNotFoundOrExpiredError))
                {
                    argumentNullExResponse =
                        context.Request.CreateResponse(HttpStatusCode.Unauthorized,
                            argumentNullEx.Message);
                }
                context.Response = argumentNullExResponse;
                // Every branch sets the content type after creating its response, overriding
                // whatever the formatter chose.
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;
            }
            else if (context.Exception is ProvisioningException provisioningEx)
            {
                LogError(context);
                var provisioningExResponse =
                    context.Request.CreateResponse(HttpStatusCode.ServiceUnavailable,
                        provisioningEx.Message);
                context.Response = provisioningExResponse;
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;
            }
            else if (context.Exception is BackgroundApiAccessException backgroundApiEx)
            {
                LogError(context);
                var backgroundApiResponse =
                    context.Request.CreateResponse(HttpStatusCode.ServiceUnavailable,
                        backgroundApiEx.Message);
                context.Response = backgroundApiResponse;
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;

            }
            else if (context.Exception is ConflictException conflictEx)
            {
                // A conflict is answered with 409 and its message, without logging.
                context.Response = context.Request.CreateResponse(HttpStatusCode.Conflict, conflictEx.Message);
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;
            }else if (context.Exception is BadRequestException badRequestEx)
            {
                // A bad request is answered with 412, like an argument-null failure, rather than
                // 400.
                var badRequestResponse =
                    context.Request.CreateResponse(HttpStatusCode.PreconditionFailed,
                        badRequestEx.Message);
                context.Response = badRequestResponse;
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;
            }
            else
            {
                // a refusal the action threw (ApiException) is answered, any other failure is kept in the error log too
                if (!(context.Exception is BRARENEX.Workflow.Apis.Constants.ApiException))
                {
                    LogError(context);
                }
                // The message is wrapped in the Messages list of a TransactionMessageDto and sent
                // with 417.
                var messageDto = new TransactionMessageDto { Messages = { context.Exception.Message } };
                var unHandleExResponse =
                    context.Request.CreateResponse(HttpStatusCode.ExpectationFailed,
                        messageDto);
                context.Response = unHandleExResponse;
                context.Response.Content.Headers.ContentType = BaseConstants.ApplicationJason;
            }
        }

        /// <summary>
        /// Keeps the failure in the error log (IErrorLogTransaction): the controller and action it came from, the
        /// request's address, the caller and the exception.
        /// </summary>
        internal static void LogError(HttpRequestMessage request, Exception exception, string sourceName, string methodName)
        {
            // The logger comes from the request's dependency scope; if it cannot be resolved, the
            // cast yields null and nothing is logged.
            var errorLog = request.GetDependencyScope().GetService(typeof(Transactions.Interfaces.IErrorLogTransaction)) as Transactions.Interfaces.IErrorLogTransaction;
            object userId;
            request.Properties.TryGetValue(CtxItems.ApiUserId, out userId);
            errorLog?.LogException(new ErrorLogDto
            {
                ExpceptionObj = exception,
                SourceName = sourceName,
                MethodName = methodName,
                InputParam = request.RequestUri,
                UserId = (System.Web.HttpContext.Current?.Items[CtxItems.ApiUserId] ?? userId) as int? ?? 0
            });
        }

        private static void LogError(HttpActionExecutedContext context)
        {
            // The controller or action name is null when its descriptor is missing.
            LogError(context.Request, context.Exception, context.ActionContext.ControllerContext.ControllerDescriptor?.ControllerName, context.ActionContext.ActionDescriptor?.ActionName);
        }
    }
}
