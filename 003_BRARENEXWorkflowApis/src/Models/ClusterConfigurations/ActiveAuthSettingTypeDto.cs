/*
 * Response wrapper that pairs the inherited status fields with a single SettingType string.
 */
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    public class ActiveAuthSettingTypeDto : StatusDto
    {
        public ActiveAuthSettingTypeDto()
        {
        }

        public string SettingType { get; set; }
    }
}
