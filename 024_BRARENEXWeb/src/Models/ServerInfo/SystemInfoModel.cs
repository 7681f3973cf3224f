/*
 * Adds one build number string to the status that StatusModel carries.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ServerInfo
{
    public class SystemInfoModel : StatusModel
    {
        public string BuildNumber { get; set; }

    }
}
