/*
 * Declares a Web API controller with no actions of its own, so it answers no requests.
 */
#pragma warning disable 1591

namespace BRARENEX.Workflow.Apis.Controllers
{
    #region Using Directives

    using System.Net.Http;
    using System.Web.Http;

    #endregion Using Directives

    public class StatsController : ApiController
    {
    }
}
