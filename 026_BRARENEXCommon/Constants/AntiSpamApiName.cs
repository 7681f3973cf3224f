namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The anti-spam services the back end can drive; the names are the ones stored in the mail
    /// settings.
    /// </summary>
    public enum AntiSpamApiName
    {
        SpamExperts
    }
}
