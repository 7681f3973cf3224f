using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Web.Models.CustomerSettings
{
    /// <summary>
    /// A user's load balancer setting beside the default one.
    /// </summary>
    public class LoadBalancerSettingDto : StatusDto
    {
        public int UserId { get; set; }

        public int UserLBSId { get; set; }

        public string UserLBSName { get; set; }

        public string DefaultLBSName { get; set; }
    }
}
