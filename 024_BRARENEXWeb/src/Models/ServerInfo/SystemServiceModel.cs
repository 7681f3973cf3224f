/*
 * Describes one system service as plain strings and derives two display values from them: the name
 * is passed through, and the status is reduced to three labels.
 */
namespace BRARENEX.Web.Models.ServerInfo
{
    public class SystemServiceModel : Shared.StatusModel
    {
        public string ServiceName { get; set; }

        public string DisplayName { get; set; }

        public string ServiceType { get; set; }

        public string ServiceStatus { get; set; }

        public string ServiceDescription { get; set; }

        public string StartupStatus { get; set; }

        /// <summary>
        /// Returns DisplayName unchanged, so it is null whenever DisplayName is unset.
        /// </summary>
        public string DisplayServiceName
        {
            get
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive. Any other value, such as null, "running" or
        /// "StartPending", shows as "Stopped".
        /// </summary>
        public string DisplayServiceStatus
        {
            get
            {
                if (ServiceStatus == "Running")
                {
                    return "Running";
                }
                else if (ServiceStatus == "Paused")
                {
                    return "Paused";
                }
                else
                {
                    return "Stopped";
                }
            }
        }
    }
}
