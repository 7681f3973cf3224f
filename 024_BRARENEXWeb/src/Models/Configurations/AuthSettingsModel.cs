/*
 * Wraps a list of AuthSettingModel entries; the empty constructor leaves it null.
 */
namespace BRARENEX.Web.Models.Configurations
{
    public class AuthSettingsModel : BRARENEX.Web.Models.Shared.TemplateModel
    {
        public AuthSettingsModel(){}public System.Collections.Generic.IList<AuthSettingModel> AuthSettings {get ;set ;}
    }
}
