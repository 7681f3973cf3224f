using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.UI;
using System.Xml.Serialization;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [UnhandledException]
    public partial class BaseController : ApiController
    {
        private ICResourceTransaction _cresTransaction;
        private IProviderTransaction _providerTransaction;
        private IHcConfigurationsTransaction _hcConfigurations;

        public ICResourceTransaction CresTransaction
        {
            get { return _cresTransaction; }
            set { _cresTransaction = value; }
        }
        public IProviderTransaction ProviderTransaction
        {
            get { return _providerTransaction; }
            set { _providerTransaction = value; }
        }
        public IHcConfigurationsTransaction HcConfigurations
        {
            get { return _hcConfigurations; }
            set { _hcConfigurations = value; }
        }
        /// <summary>
        /// The caller the token check found: as it set it in the web host's context, else (a host
        /// without one) as the identity it gave the request's principal, whose account is its own
        /// (ApiUserOwnerId).
        /// </summary>
        protected int ApiUserId
        {
            get
            {
                return CallerItem(CtxItems.ApiUserId) != null
                ? (int)CallerItem(CtxItems.ApiUserId) : 0;
            }
        }
        /// <summary>
        /// The caller's user id, or null when the request carries none.
        /// </summary>
        protected int? CurrentApiUserId()
        {
            var apiUserId = ApiUserId;
            return apiUserId == 0 ? (int?)null : apiUserId;
        }

        protected int ConditionalApiUserId
        {
            get
            {
                return this.IsHost ? 0 : ApiUserId;
            }
        }

        /// <summary>
        /// The account the caller acts in: none (0) for the host, else the caller's owner.
        /// </summary>
        protected int ConditionalOwnerId
        {
            get
            {
                return this.IsHost ? 0 : ApiUserOwnerId;
            }
        }

        protected string ApiUserName
        {
            get
            {
                return CallerItem(CtxItems.ApiUserName) != null
                ? (string)CallerItem(CtxItems.ApiUserName) : string.Empty;
            }
        }
        protected int ApiUserOwnerId
        {
            get
            {
                return CallerItem(CtxItems.ApiUserOwnerId) != null
                ? (int)CallerItem(CtxItems.ApiUserOwnerId) : 0;
            }
        }

        /// <summary>
        /// A value the token check keeps about the caller: in the request's HttpContext items, else
        /// (a host without an HttpContext) in the request's properties.
        /// </summary>
        private object CallerItem(string key)
        {
            object value = HttpContext.Current?.Items[key];
            if (value == null && Request != null)
            {
                Request.Properties.TryGetValue(key, out value);
            }
            return value;
        }

        protected string GetHostUrl()
        {
            var hostItem = HcConfigurations.GetConfigurations().FirstOrDefault(m => m.Key == "HostUrl");
            return hostItem != null ? hostItem.Value : string.Empty;
        }


        protected bool IsHost
        {
            get { return ApiUserOwnerId == 1; }
        }

        /// <summary>
        /// True when the caller acts without the owner condition (the host: ConditionalApiUserId is 0).
        /// </summary>
        protected bool IsCurrentUserConditionalApiUser
        {
            get { return ConditionalApiUserId == 0; }
        }

        /// <summary>
        /// Whether the caller's account may act in the role: only the host acts as the managed
        /// service provider.
        /// </summary>
        protected bool IsOwnerAllowedRoleAction(EnumRole role)
        {
            return role != EnumRole.Msp || IsHost;
        }

        /// <summary>
        /// The address the request came from.
        /// </summary>
        protected string GetClientIpAddress()
        {
            return HttpContext.Current != null ? HttpContext.Current.Request.UserHostAddress : string.Empty;
        }

        /// <summary>
        /// The user name encrypted for the panel's sign-in link.
        /// </summary>
        protected string EncriptedRediectUrl(string userName)
        {
            return Cryptography.Encrypt(userName, GlobalConstants.Key);
        }

        /// <summary>
        /// Runs the action and answers what it answers; an exception it throws is answered by the
        /// controller's exception filter (<see cref="UnhandledExceptionAttribute"/>).
        /// </summary>
        protected HttpResponseMessage WrapResponse(Func<HttpResponseMessage> action)
        {
            return action();
        }

        /// <summary>
        /// Runs the request's handler and answers what it answers; an exception it throws is answered by the
        /// controller's exception filter (<see cref="UnhandledExceptionAttribute"/>).
        /// </summary>
        protected HttpResponseMessage ProcessRequest(Func<HttpResponseMessage> handler)
        {
            return handler();
        }

        /// <summary>
        /// Runs the operation on the request's input and answers 200 with its result.
        /// </summary>
        protected HttpResponseMessage WrapHttpResponse<TInput, TResult>(TInput input, Func<TInput, TResult> operation)
        {
            return Request.CreateResponse(HttpStatusCode.OK, operation(input));
        }

        /// <summary>
        /// Answers the status code alone.
        /// </summary>
        protected HttpResponseMessage ReturnStatus(HttpStatusCode statusCode)
        {
            return Request.CreateResponse(statusCode);
        }

        /// <summary>
        /// Answers the status code with the value as its body.
        /// </summary>
        protected HttpResponseMessage ReturnStatus<T>(HttpStatusCode statusCode, T value)
        {
            return Request.CreateResponse(statusCode, value);
        }

        /// <summary>
        /// Answers an exception as the controllers' exception filter answers one it does not know:
        /// kept in the error log, 417 with the exception's message.
        /// </summary>
        protected HttpResponseMessage GetExceptionResponse(Exception exception)
        {
            UnhandledExceptionAttribute.LogError(Request, exception, ControllerContext.ControllerDescriptor?.ControllerName, ActionContext.ActionDescriptor?.ActionName);
            var messageDto = new TransactionMessageDto { Messages = { exception.Message } };
            return Request.CreateResponse(HttpStatusCode.ExpectationFailed, messageDto);
        }

        /// <summary>
        /// Answers the status with the content as its body and the message as its reason phrase.
        /// </summary>
        protected HttpResponseMessage ApiResponse(HttpStatusCode statusCode, string message, object content)
        {
            var response = Request.CreateResponse(statusCode, content);
            response.ReasonPhrase = message;
            return response;
        }

        /// <summary>
        /// Answers 200 with no body.
        /// </summary>
        protected HttpResponseMessage OkResponse()
        {
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        /// <summary>
        /// Answers 200 with the value as its body.
        /// </summary>
        protected HttpResponseMessage OkResponse<T>(T value)
        {
            return Request.CreateResponse(HttpStatusCode.OK, value);
        }

        /// <summary>
        /// Runs the operation and answers 200 with its result.
        /// </summary>
        protected HttpResponseMessage PerformOperation<TResult>(Func<TResult> operation)
        {
            return Request.CreateResponse(HttpStatusCode.OK, operation());
        }

        /// <summary>
        /// The shared log of the back end.
        /// </summary>
        protected static NLog.Logger Logger => BRARENEX.Common.Logging.LogHelper.Logger;

        /// <summary>
        /// The text of an error code (BRARENEX.Common.Constants.ErrorConstants) about the member the
        /// expression names, or the text given when it is not a code.
        /// </summary>
        protected string validationMessage(System.Linq.Expressions.Expression<Func<object>> member, string code = BRARENEX.Common.Constants.ErrorConstants.Invalid)
        {
            return BRARENEX.Common.Constants.ValidationMessages.GetErrorMessage(member, code);
        }

        /// <summary>
        /// The answer with the status, and the content when there is one.
        /// </summary>
        protected HttpResponseMessage GetResponse(HttpStatusCode statusCode, object content = null)
        {
            return content == null ? Request.CreateResponse(statusCode) : Request.CreateResponse(statusCode, content);
        }

        /// <summary>
        /// The messages of the action's arguments that did not bind or validate, or an empty
        /// string when they all did.
        /// </summary>
        protected string ValidateArguments()
        {
            return string.Join(" ", ModelState.Values.SelectMany(v => v.Errors)
                .Select(e => string.IsNullOrEmpty(e.ErrorMessage) && e.Exception != null ? e.Exception.Message : e.ErrorMessage));
        }

        protected string GetAndCheckProvider(int ownerId, int cResourceId, string inputProvider, string roleName)
        {
            if (string.IsNullOrEmpty(inputProvider))
            {
                inputProvider = "HCAutoProvider";
            }

            if (!IsHost)
            {
                if (roleName != "downloader")
                {
                    inputProvider = "HCAutoProvider";
                }
            }

            var provparm = ProviderTransaction.SetupProvider(ownerId, inputProvider);
            if (provparm.Identity != "HCAutoProvider")
            {
                return provparm.Identity;
            }

            var hcll = CresTransaction.SetupHoldingForCRes(ownerId, cResourceId);

            var provider = hcll.Find(x => !x.Provider.Equals(inputProvider));

            return provider != null ? provider.Provider : inputProvider;

        }


    }
}
