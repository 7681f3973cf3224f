using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Controllers
{
    public partial class BaseController
    {
        /// <summary>
        /// The value as the JSON body of an answer (application/json, UTF-8).
        /// </summary>
        protected StringContent CreateJsonStringContent(object value)
        {
            return new StringContent(JsonConvert.SerializeObject(value), Encoding.UTF8, "application/json");
        }
    }
}
