using System;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A SIP domain of a Skype organization on its Skype role, with its meeting simple URL.
    /// </summary>
    public class SkypeSipDomains
    {
        public int SIPDomainId { get; set; }

        public string SIPDomainName { get; set; }

        public int OrganizationId { get; set; }

        public string OrganizationName { get; set; }

        public int ServerRoleId { get; set; }

        public int OwnerId { get; set; }

        public string OwnerName { get; set; }

        public string MeetSimpleURL { get; set; }

        public int UserCount { get; set; }

        public int AddedBy { get; set; }

        public DateTime CreatedDate { get; set; }

        public int PoolId { get; set; }

        public int ServerId { get; set; }

        public int Modality { get; set; }

        public string TransactionId { get; set; }

        /// <summary>
        /// Whether the domain is a tenant's, and the SIP service its users are enabled on (1: Skype, 2: Zoom).
        /// </summary>
        public bool IsTenant { get; set; }

        public int SipServiceType { get; set; } = 1;
    }
}
