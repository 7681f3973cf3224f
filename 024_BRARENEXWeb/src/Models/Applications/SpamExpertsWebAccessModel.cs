namespace BRARENEX.Web.Models.Applications
{
    using Shared;

    /// <summary>
    /// Status result that also carries the webmail access value.
    /// </summary>
    public class SpamExpertsWebAccessModel:StatusModel
    {
        public string WebAccess { get; set; }

        /// <summary>
        /// Whether the mail domain is signed in to SpamExperts.
        /// </summary>
        public bool IsSignedIn { get; set; }
    }
}
