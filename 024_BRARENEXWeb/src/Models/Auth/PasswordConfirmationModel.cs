using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Auth
{
    /// <summary>
    /// The back end's answer to a mailed password confirmation link: whether the link was valid, so that a new
    /// password was made and mailed.
    /// </summary>
    public class PasswordConfirmationModel : StatusModel
    {
        public bool CreateNewPassword { get; set; }
    }
}
