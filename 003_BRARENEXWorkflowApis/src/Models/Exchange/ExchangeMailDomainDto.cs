/*
 * Describes a mail domain with its organization, server role, owner and verification state. The
 * domain name is required, and the organization name's requirement depends on OrganizationId.
 * Audit user ids, the API user and internal lookups are kept out of data-contract serialization.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using Operator = BRARENEX.Workflow.Apis.Attributes.Validation.Operator;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeMailDomainDto : StatusDto
    {
        public int MailDomainId { get; set; }

        /// <summary>
        /// DataAnnotations Required rejects null and, by default, empty or whitespace-only strings.
        /// </summary>
        [Required]
        public string MailDomain { get; set; }

        public string MailDomainType { get; set; }

        public string MailServerIp { get; set; }

        // Organization Id
        [Required]
        public int OrganizationId { get; set; }

        /// <summary>
        /// OrganizationId is a non-nullable int, so its Required attribute passes even for 0. Any
        /// check on a zero id therefore rests on this conditional attribute, which compares
        /// OrganizationId using LessThan and 1.
        /// </summary>
        [RequiredIf("OrganizationId", Operator.LessThan, 1, "10000000")]
        public string OrganizationName { get; set; }

        public int ServerRoleId { get; set; }

        public string Provider { get; set; }

        public int OwnerId { get; set; }

        /// <summary>
        /// Data-contract serializers skip AddedBy, ModifiedBy and DeletedBy, so none of them can
        /// come in from a request body.
        /// </summary>
        [IgnoreDataMember] public int AddedBy { get; set; }

        [IgnoreDataMember] public int ModifiedBy { get; set; }

        [IgnoreDataMember] public int DeletedBy { get; set; }

        public bool IsDisabled { get; set; }

        public string DnsTxtRecord { get; set; }

        public bool IsVerified { get; set; }

        // Additional Properties
        [IgnoreDataMember] public int ApiUserId { get; set; }

        [IgnoreDataMember] public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        [IgnoreDataMember] public string OrganizationMSOLId { get; set; }
    }
}
