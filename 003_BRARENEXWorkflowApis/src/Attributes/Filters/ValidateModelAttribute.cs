/*
 * Stops an action before it runs when model binding or validation recorded errors. It answers 400
 * with an object whose Errors list gathers the messages from every model-state entry.
 */
using Autofac.Integration.WebApi;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    public class ValidateModelAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            if (actionContext.ModelState.IsValid == false)
            {

                var  errors = new List<string>();
                    var erros = actionContext.ModelState
                    .Where(p => p.Value.Errors.Count > 0).ToList();

                // Each error adds its own entry, so a property that fails two rules contributes
                // two messages.
                errors.AddRange(actionContext.ModelState.Values
                    .SelectMany(x => x.Errors)
                    .Select(x => x.ErrorMessage));
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.BadRequest, new { Errors = errors });
            }
        }
    }
}
