namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// The SIP service the users of a SIP domain are enabled on.
    /// </summary>
    public enum SipServiceTypes
    {
        Skype = 1,
        Zoom = 2
    }
}
