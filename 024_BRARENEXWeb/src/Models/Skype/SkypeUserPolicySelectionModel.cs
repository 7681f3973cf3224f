namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// One row of a user's policy settings form: for each kind of policy, "1" when it is to be granted, "2" when it is
    /// to be taken away, anything else when it is left as it is.
    /// </summary>
    public class SkypeUserPolicySelectionModel
    {
        public string CsClientPolicy { get; set; }

        public string CsMobilityPolicy { get; set; }

        public string CsExternalAccessPolicy { get; set; }

        public string CsConferencingPolicy { get; set; }

        public string CsVoicePolicy { get; set; }

        public string CsVideoPolicy { get; set; }
    }
}
