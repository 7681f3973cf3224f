using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// The back end's answer to removing a Skype organization with its users: success, or the
    /// error (code and description) of what could not be removed.
    /// </summary>
    public class SkypeUsersErrorModel : StatusModel
    {
    }
}
