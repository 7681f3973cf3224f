/*
 * Fetches the widget list from the back end with one GET through the communication object from
 * ServiceClientBase.
 */
using BRARENEX.Web.Models.Widget;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class WidgetServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Gets all widgets
        /// </summary>
        /// <returns>WidgetsModel</returns>
        public WidgetsModel GetAllWidgets()
        {
            // Relative route, sent without query parameters or body.
            return GetCommunication().ExecuteServiceGetAsJson<WidgetsModel>("widgets");

        }
    }
}
