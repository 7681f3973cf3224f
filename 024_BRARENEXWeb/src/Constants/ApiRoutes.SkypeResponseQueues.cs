using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    public static partial class ApiRoutes
    {
        /// <summary>
        /// Skype response queues (SkypeQueueController, prefix "skype/queues"); the response groups' call actions
        /// (SettingsController, prefix "system-entities").
        /// </summary>
        public static class SkypeResponseQueues
        {
            public static readonly ApiRoute GetAll = new ApiRoute(HttpMethod.Get, "skype/queues");
            public static readonly ApiRoute Add = new ApiRoute(HttpMethod.Post, "skype/queues");
            public static readonly ApiRoute Update = new ApiRoute(HttpMethod.Put, "skype/queues/{queueId}/properties");
            public static readonly ApiRoute CallActions = new ApiRoute(HttpMethod.Get, "system-entities/skype/response-group-call-actions");

            public static ApiRoute Delete(int queueId)
            {
                return new ApiRoute(HttpMethod.Delete, "skype/queues/" + queueId);
            }
        }
    }
}
