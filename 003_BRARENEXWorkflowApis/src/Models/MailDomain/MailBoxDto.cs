/*
 * Describes one mailbox: its ids, size, provider, domain and address details, password and forward
 * address. It also carries status fields inherited from StatusDto.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class MailBoxDto : StatusDto
    {
        public int MailBoxId { get; set; }

        /// <summary>
        /// Validation that honors data annotations rejects a mailbox with no name.
        /// </summary>
        [Required]
        public string MailBoxName { get; set; }

		public int OwnerId { get; set; }
        public int ServerId { get; set; }
        public int MailDomainId { get; set; }
        public int MailBoxSize { get; set; }
		public int CResourceId { get; set; }
		public string ProviderName { get; set; }
		public string MailDomainName { get; set; }
		public string EmailAddress { get; set; }

		/// <summary>
		/// The password is required in the same way as the name.
		/// </summary>
		[Required]
		public string Password { get; set; }

		public string ForwardAddress { get; set; }
		public bool IsDomainAdmin { get; set; }

		/// <summary>
		/// Serializers that honor IgnoreDataMember neither read nor write this field or the
		/// violation report below.
		/// </summary>
		[IgnoreDataMember]
		public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
