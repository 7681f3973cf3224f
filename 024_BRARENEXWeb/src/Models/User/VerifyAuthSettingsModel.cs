using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.User
{
    /// <summary>
    /// This class used to represent user's verifyAuthSetting   
    /// </summary>
    public class VerifyAuthSettingsModel : StatusModel
    {
        public string DomainController { get; set; }
        public string ADAdmin { get; set; }
        /// <summary>
        /// Password is carried in plain text in this model.
        /// </summary>
        public string Password { get; set; }
        public string RootOU { get; set; }
        public string SystemName { get; set; }
    }
}
