using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Web.Models.CustomerSettings
{
    /// <summary>
    /// One server dedicated to (or shared with) one user.
    /// </summary>
    public class DedicatedServerSettingDto : StatusDto
    {
        public int ServerId { get; set; }

        public string ServerName { get; set; }

        public int UserId { get; set; }

        public string Username { get; set; }

        /// <summary>
        /// Shared and selected both default to true, so a row built without setting them counts as
        /// shared and selected.
        /// </summary>
        public bool IsShared { get; set; } = true;

        public bool IsSelected { get; set; } = true;
    }
}
