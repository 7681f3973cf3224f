using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    public static partial class ApiRoutes
    {
        /// <summary>
        /// Skype workflows (SkypeWorkflowController, prefix "skype/workflows"). The owner asking (the Skype
        /// user's UPN and the organization's tenant) goes with the query of a list or a delete and with the
        /// body of a change.
        /// </summary>
        public static class SkypeWorkflows
        {
            public static readonly ApiRoute GetAll = new ApiRoute(HttpMethod.Get, "skype/workflows");
            public static readonly ApiRoute Add = new ApiRoute(HttpMethod.Post, "skype/workflows");

            public static ApiRoute Detail(int workflowId)
            {
                return new ApiRoute(HttpMethod.Get, "skype/workflows/" + workflowId);
            }

            public static ApiRoute Delete(int workflowId)
            {
                return new ApiRoute(HttpMethod.Delete, "skype/workflows/" + workflowId);
            }

            public static ApiRoute Settings(int workflowId)
            {
                return new ApiRoute(HttpMethod.Get, "skype/workflows/" + workflowId + "/settings");
            }

            public static ApiRoute UpdateSettings(int workflowId)
            {
                return new ApiRoute(HttpMethod.Put, "skype/workflows/" + workflowId + "/settings");
            }

            public static ApiRoute Activation(int workflowId)
            {
                return new ApiRoute(HttpMethod.Put, "skype/workflows/" + workflowId + "/activation");
            }

            public static ApiRoute Federation(int workflowId)
            {
                return new ApiRoute(HttpMethod.Put, "skype/workflows/" + workflowId + "/federation");
            }

            public static ApiRoute Anonymity(int workflowId)
            {
                return new ApiRoute(HttpMethod.Put, "skype/workflows/" + workflowId + "/anonymity");
            }

            public static ApiRoute Ivr(int workflowId)
            {
                return new ApiRoute(HttpMethod.Put, "skype/workflows/" + workflowId + "/ivr");
            }
        }
    }
}
