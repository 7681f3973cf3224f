namespace BRARENEX.Web.Models.Applications
{
    /// <summary>
    /// States of a mail domain's SpamExperts web access.
    /// </summary>
    public enum SpamExpertsStatuses
    {
        Active,
        Inactive
    }
}
