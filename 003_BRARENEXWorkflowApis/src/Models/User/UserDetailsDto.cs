/*
 * Pairs a user's account record with its general profile, plus inherited StatusDto fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class UserDetailsDto : StatusDto
    {
        public UserDto UserInfo { get; set; }
        public UserProfileDto GeneralProfile { get; set; }
    }
}
