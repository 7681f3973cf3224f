using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.User
{
    /// <summary>
    /// This class used to represent if user is available
    /// </summary>
    public class UserNameAvailabilityModel : StatusModel
    {
        public int OwnerId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// IsAvailable answers only for the given UserName and OwnerId pair.
        /// </summary>
        public bool IsAvailable { get; set; }
    }
}
