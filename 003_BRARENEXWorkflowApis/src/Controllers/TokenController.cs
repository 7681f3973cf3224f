#pragma warning disable 1591

namespace BRARENEX.Workflow.Apis.Controllers
{
    #region Using Directives
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;
    using Attributes.Filters;
    using Models.Authentication;
    using Transactions.Interfaces;

    #endregion

    /// <summary>
    /// ValidateRights applies to every action in this class unless an action opts out.
    /// </summary>
    [RoutePrefix("auth-tokens")]
    [ValidateRights]
    public class TokenController : BaseController
    {
        private readonly ITokenTransaction _tokenTransaction;

        #region [ Constructor ]
        
        public TokenController(ITokenTransaction tokenTransaction)
        {
            _tokenTransaction = tokenTransaction;
        }
        #endregion [ Constructor ]

        #region [ User Token Generate APIs ]

        /// <summary>
        /// Marked AllowAnonymous because a caller has no token yet when asking for one.
        /// </summary>
        [ValidateModel]
        [Route("")]
        [HttpPost]
        [AllowAnonymous]
        [Audit("Tokens", "GenerateToken", "", "input.LoginName")]
        public HttpResponseMessage GenerateToken(AuthenticationDto input)
        {
            // bad credentials end the request with 401 (TokenTransaction.GetToken)
            return Request.CreateResponse(HttpStatusCode.OK, _tokenTransaction.GetToken(input));
        }

        /// <summary>
        /// The token is read from the query string, not from a request body.
        /// </summary>
        [Route("")]
        [HttpDelete]
        public HttpResponseMessage RevokeToken([FromUri] string token)
        {
            var status = _tokenTransaction.RevokeToken(token, ApiUserId);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.NotFound, status);
        }

        /// <summary>
        /// ValidateModel is applied although the only input is a plain query-string value. AllowDefaulter: the
        /// panel asks with the token alone (no user name yet) when it signs a user in by it (SSO), as it reads the
        /// user's details (panel-users/{id}).
        /// </summary>
        [ValidateModel]
        [Route("")]
        [HttpGet]
        [AllowDefaulter]
        public HttpResponseMessage GetTokenDetails([FromUri] string token)
        {
            var tokenDetail = _tokenTransaction.GetTokenDetails(token);
            return tokenDetail == null
                ? Request.CreateResponse(HttpStatusCode.NotFound)
                : Request.CreateResponse(HttpStatusCode.OK, tokenDetail);
        }
        #endregion
    }
}
