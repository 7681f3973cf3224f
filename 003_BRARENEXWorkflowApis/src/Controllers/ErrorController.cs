/*
 * Turns an error code from the query string into an outcome. The authorization-deny code raises
 * UnauthorizedAccessException and the permission-deny code raises a plain exception. Any other
 * code gives JSON callers a 403 response carrying the status entry looked up for that code, and
 * gives other callers a 403 HttpException.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Environment;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("error")]
    public class ErrorController : ApiController
    {
        [Route("custom-error")]
        [HttpGet]
        public HttpResponseMessage Index(string code)
        {
          
            if (code == RestStatusCodes.Error.AuthorizationDeny.Code)
            {
                throw new UnauthorizedAccessException();
            }

            if (code == RestStatusCodes.Error.PermissioneDeny.Code)
            {
                throw new Exception("Access denied");
                // Identity will redirect with login path
            }

            // Both deny codes are checked first, so neither one ever reaches this JSON branch.
            if (Request.IsJsonRequest())
            {
                var apiStatus = RestStatusCodes.Error.Find(code);
                var message = Request.CreateResponse(HttpStatusCode.Forbidden, apiStatus);
                return message;
            }

            // let MVC error handler to hanlde the customError page
            // check the global.asax for more information
            throw new HttpException((int)HttpStatusCode.Forbidden, "Access denied");
                    }
    }

}
