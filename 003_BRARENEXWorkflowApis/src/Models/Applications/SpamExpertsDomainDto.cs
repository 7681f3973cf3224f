/*
 * Describes one mail domain set up with SpamExperts: its ids, name, owner, provider, mail server
 * address and one-click access URL. Status members come from StatusDto.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Applications
{
    public class SpamExpertsDomainDto : StatusDto
    {
        public int SpamExpertsDomainId { get; set; }
        public int MailDomainId { get; set; }
        public string MailDomainName { get; set; }
        public int ProviderId { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// ServerId is left out by serializers that honor IgnoreDataMember, so it exists only in
        /// code.
        /// </summary>
        [IgnoreDataMember]
        public int ServerId { get; set; }
        public string ProviderName { get; set; }
        public string MailServerIp { get; set; }
        public string OneClickAccessURL { get; set; }

        /// <summary>
        /// The Exchange flag and the ids of who added or deleted the domain and of the API user are
        /// neither written nor read by such serializers.
        /// </summary>
        [IgnoreDataMember]
        public bool IsExchange { get; set; }

        [IgnoreDataMember]
        public int AddedBy { get; set; }
        [IgnoreDataMember]
        public int DeletedBy { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
