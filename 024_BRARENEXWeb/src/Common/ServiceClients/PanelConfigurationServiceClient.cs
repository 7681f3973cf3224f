using fastJSON;
using fastJSON.Extension;
using BRARENEX.Web.Models.ClusterSetting;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class PanelConfigurationServiceClient : ServiceClientBase
    {
        public ClusterSettingsModel GetPanelConfigurations(string roleType,string platform)
        {
            // Role type and platform are joined into the path as they are, so values containing
            // "/" or other URL characters change the route.
            base.ApiUrl = "panel/get-role-settings/"+roleType+"/"+platform;

            // roleType is also sent as the body, so it travels in both the path and the payload.
            var response = CallPostMethod(roleType.SerializeToString());
            return fastJSON.JSON.ToObject<ClusterSettingsModel>(response.ResponseData.ToString());
        }
    }
}
