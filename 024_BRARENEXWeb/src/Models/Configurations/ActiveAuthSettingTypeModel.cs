/*
 * Carries a single setting-type string plus the inherited status fields.
 */
namespace BRARENEX.Web.Models.Configurations
{
    public class ActiveAuthSettingTypeModel : BRARENEX.Web.Models.Shared.StatusModel
    {
        public string SettingType {get ;set ;}
    }
}
