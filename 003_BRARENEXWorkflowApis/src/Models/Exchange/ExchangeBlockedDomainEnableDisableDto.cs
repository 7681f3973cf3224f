/*
 * Holds an Enabled flag and an organization id, with status fields from StatusDto; two more ids
 * stay out of serialized form.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeBlockedDomainEnableDisableDto : StatusDto
    {
        public bool Enabled { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// OwnerId and ApiUserId are skipped by serializers that honor IgnoreDataMember.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
