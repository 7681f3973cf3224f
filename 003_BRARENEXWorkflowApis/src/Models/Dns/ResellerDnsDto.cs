/*
 * Carries one reseller DNS entry: its id, the owner id, four name server slots and an email
 * address, plus whatever status fields StatusDto supplies.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Dns
{
    public class ResellerDnsDto : StatusDto
    {
        public int ResellerDnsId { get; set; }

        public int OwnerId { get; set; }

        public string PNameServer { get; set; }

        public string SNameServer { get; set; }

        public string NameServer3 { get; set; }

        public string NameServer4 { get; set; }

        public string EmailAddress { get; set; }
    }
}
