/*
 * Guards Web API actions by reading the caller's credentials from the "authToken" request header
 * and answering 401 when the header is missing or malformed, or when the token does not validate
 * for the caller's IP address. On success it builds a TokenIdentity and principal, and adds the
 * token user's id as a name-identifier claim. It also stores the user id, name and acting owner id
 * in HttpContext items and in request properties, where later code reads them. OnAuthorization
 * runs these steps in order: parse the header, authorize, then build the principal.
 */
using Autofac.Integration.WebApi;
using BRARENEX.Common.Constants.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Helper;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Security.Principal;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using System.Net.Http;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{

    /// <summary>
    /// Implements Autofac's authorization-filter interface, so the container supplies the
    /// transactions to the constructor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class AuthenticateAttribute : AuthorizationFilterAttribute, IAutofacAuthorizationFilter
    {
        private readonly ITokenTransaction _tokenTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly GeneralHelper _generalHelper;
        private StatusDto _status;



        private string _userId = null;

        public AuthenticateAttribute(ITokenTransaction tokenTransaction, IUserTransaction userTransaction)
        {
            _tokenTransaction = tokenTransaction;
            _userTransaction = userTransaction;
            // One helper serves this instance for IP-address lookups.
            _generalHelper = new GeneralHelper();
        }

        private void logWebApi(HttpActionContext a)
        {
            var httpVerb = a.Request.Method.Method;
            var controller = a.RequestContext.RouteData.Values["controller"];
            var action = a.RequestContext.RouteData.Values["action"];
            _userId = _generalHelper.GetUserId(a).ToString();
            var urlPath = a.Request.RequestUri.AbsolutePath.Replace("/api/", "");
            var parameters = string.Empty;

            if (a.Request.GetQueryNameValuePairs().ToList().Count > 0)
            {
                var tempDt = (from s in a.Request.GetQueryNameValuePairs()
                               select new { ParameterName = s.Key, Value = s.Value }).ToList();

                var tempLs = tempDt.Select(s => string.Format("&{0}={1}", s.ParameterName, s.Value)).ToList();

                parameters = "?" + string.Join("", tempLs); ;
            }

            
        }

        public override void OnAuthorization(HttpActionContext actionContext)
        {

            // A null result means the header was absent or unusable, and the request stops here
            // with 401.
            var identity = ParseAuthorizationHeader(actionContext);
            if (identity == null)
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
                return;
            }
            // Setting Response short-circuits the pipeline, so the action never runs for an
            // invalid token.
            if (!OnAuthorizeUser(identity.Name, identity.Password, identity.AllowDefaulter, actionContext))
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
                return;
            }

            // The name is either the header's user part or the defaulter name used for colon-less
            // tokens.
            var genericIdentity = new TokenIdentity(identity.Name);

            if (!string.IsNullOrWhiteSpace(identity.Password.Trim()))
            {
                // The token is validated again, this time to read its user; a null result leaves
                // the identity without claims or stored ids.
                var userMessages = _tokenTransaction.ValidateToken(identity.Password, _generalHelper.GetIPAddress(actionContext));

                // the token's user is the caller: its id is the identity's name identifier (GeneralHelper.GetUserId)
                if (userMessages != null)
                {
                    genericIdentity.AddClaim(new Claim(ClaimTypes.NameIdentifier, userMessages.UserId.ToString()));

                    // the caller as the controllers read it (BaseController.ApiUserId, ApiUserName, ApiUserOwnerId):
                    // the account it acts for is its own, or its owner's for a sub-admin
                    // (kept in the request's properties too, for a host without an HttpContext)
                    var items = System.Web.HttpContext.Current?.Items;
                    if (items != null)
                    {
                        items[CtxItems.ApiUserId] = userMessages.UserId;
                        items[CtxItems.ApiUserName] = userMessages.UserName;
                        // The owner id is chosen by sub-admin status. For example, a sub-admin
                        // with UserId 12 and OwnerId 5 stores 5, and any other user with UserId 12
                        // stores 12.
                        items[CtxItems.ApiUserOwnerId] = userMessages.IsSubadmin ? userMessages.OwnerId : userMessages.UserId;
                    }
                    actionContext.Request.Properties[CtxItems.ApiUserId] = userMessages.UserId;
                    actionContext.Request.Properties[CtxItems.ApiUserName] = userMessages.UserName;
                    actionContext.Request.Properties[CtxItems.ApiUserOwnerId] = userMessages.IsSubadmin ? userMessages.OwnerId : userMessages.UserId;
                }
            }
            // Roles come from the token split on commas, so a token without commas gives a single
            // role equal to the whole token.
            var roles = identity.Password.Split(',');
            var principal = new GenericPrincipal(genericIdentity, roles);
            // Both the thread and the request context get the principal, so code reading either
            // sees the same caller.
            System.Threading.Thread.CurrentPrincipal = principal;
            actionContext.RequestContext.Principal = principal;
            base.OnAuthorization(actionContext);
        }

        protected virtual bool OnAuthorizeUser(string username, string token, bool allowDefaulter,
            HttpActionContext actionContext)
        {
            // Only an identity with AllowDefaulter set and the defaulter name skips token
            // validation.
            if (allowDefaulter && username.Equals(BaseConstants.DefaulterUserName))
            {
                return true;
            }

            // ValidateToken checks the token together with the request's IP address; a null result
            // means the token is refused.
            if (_tokenTransaction.ValidateToken(token, _generalHelper.GetIPAddress(actionContext)) == null)
            {
                return false;
            }
            return true;
        }

        protected virtual BasicAuthenticationIdentity ParseAuthorizationHeader(HttpActionContext actionContext)
        {
            var authTokenKey = "authToken";
            string authToken;
            string userName;
            // Only the first value of the header is used.
            if (actionContext.Request.Headers.TryGetValues(authTokenKey, out var headerValues))

            {
                var headerToken = headerValues.First();
                // "alice:abc123" splits into name "alice" and token "abc123". A blank side on
                // either part rejects the header.
                if (headerToken.Split(':').Length == 2)
                {
                    userName = headerToken.Split(':')[0];
                    authToken = headerToken.Split(':')[1];
                    if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrWhiteSpace(authToken))
                        return null;
                }
                else
                {
                    // With no colon, or more than one (such as "a:b:c"), the whole value is the
                    // token and the name is the defaulter name.
                    userName = BaseConstants.DefaulterUserName;
                    authToken = headerToken;
                    if (string.IsNullOrWhiteSpace(authToken))
                        return null;
                }



                // AllowDefaulter is false here, so a header-derived identity always goes through
                // token validation.
                return new BasicAuthenticationIdentity(userName, authToken)
                {
                    AllowDefaulter = false
                };
            }
            return null;
        }
    }
}
