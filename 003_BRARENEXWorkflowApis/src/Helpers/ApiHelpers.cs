using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.ModelBinding;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// Checks of a request the actions make before they hand it on.
    /// </summary>
    public static class ApiHelpers
    {
        /// <summary>
        /// A missing request or one whose fields break their rules is answered 400 with the errors,
        /// as the ValidateModel filter answers it.
        /// </summary>
        public static void ValidateModel(object input, ModelStateDictionary modelState)
        {
            if (input != null && modelState.IsValid) return;
            var errors = input == null
                ? new[] { "The request is empty." }.ToList()
                : modelState.Values.SelectMany(x => x.Errors).Select(x => x.ErrorMessage).ToList();
            throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest)
            {
                Content = new ObjectContent<object>(new { Errors = errors }, new System.Net.Http.Formatting.JsonMediaTypeFormatter())
            });
        }
    }
}
