namespace BRARENEX.Provisioning.Endpoints.Models
{
    /// <summary>
    /// A user to enable on a SIP service: its names, SIP address and domain, the pool it is enabled on (or the SIP
    /// provider it already has, registered beforehand) and its Teams user type.
    /// </summary>
    public class SkypeProvisionUser
    {
        public int SkypeUserId { get; set; }

        public string SkypeUserName { get; set; }

        public string UserPrincipalName { get; set; }

        public string DisplayName { get; set; }

        public string SIPAddress { get; set; }

        public string SIPDomainName { get; set; }

        public int? PoolId { get; set; }

        public bool? PreliminaryRegister { get; set; }

        public string SipProviderName { get; set; }

        public int TeamsUserType { get; set; }

        public string BotId { get; set; }

        public string Password { get; set; }

        public string LineUri { get; set; }
    }

    /// <summary>
    /// What a SIP service answered: whether it was done, its message, and what it answered with.
    /// </summary>
    public class ResultDto
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public object Data { get; set; }
    }
}
