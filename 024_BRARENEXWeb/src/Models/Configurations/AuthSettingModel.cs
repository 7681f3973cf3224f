/*
 * Describes one auth setting record: its id, its system and display names, an active flag, and two
 * string payloads.
 */
namespace BRARENEX.Web.Models.Configurations
{
    public class AuthSettingModel : BRARENEX.Web.Models.Shared.StatusModel
    {
        public int AuthSettingId {get ;set ;}public string SystemName {get ;set ;}public string DisplayName {get ;set ;}public bool IsActive {get ;set ;}public string AuthSettings {get ;set ;}public string SettingValues {get ;set ;}
    }
}
