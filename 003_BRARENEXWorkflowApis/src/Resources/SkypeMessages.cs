namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// Messages of the Skype for Business SIP domains and federated domains.
    /// </summary>
    public static class SkypeMessages
    {
        public const string SipDomainRequired = "A SIP domain name is required.";

        public const string ModalityInvalid = "The modality must be 0 (Invite Future), 1 (Server Invite), 2 (Federated) or 3 (Admin).";

        public const string UniqueSipDomain = "The SIP domain exists already.";

        public const string ServerInvalid = "There is no such server.";

        public const string ServerPoolMismatch = "The server is not in the pool.";

        public const string SipDomainInvalid = "There is no such SIP domain.";

        public const string PoolIdMismatch = "There is no such pool.";

        public const string FederatedDomainNotLicensed = "A server role of one SIP domain or none federates a domain only with the licence's premium federated domains service.";

        public const string FederatedDomainRefused = "The Skype for Business server did not federate the domain.";
    }
}
