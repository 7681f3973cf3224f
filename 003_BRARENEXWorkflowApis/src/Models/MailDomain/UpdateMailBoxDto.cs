/*
 * Fields for updating an existing mailbox. Only MailBoxId carries an unconditional Required
 * attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class UpdateMailBoxDto : StatusDto
    {
        [Required]
        public int MailBoxId { get; set; }
        public string MailBoxName { get; set; }
        public int OwnerId { get; set; }
        public int MailDomainId { get; set; }
        public int MailBoxSize { get; set; }
        public int CResourceId { get; set; }
        public string ProviderName { get; set; }
        public bool ChangePassword { get; set; } = true;
        /// <summary>
        /// This requirement is conditional on ChangePassword being true. ChangePassword defaults to
        /// true, so a request that omits that flag is checked as a password change.
        /// </summary>
        [RequiredIf("ChangePassword", Operator.EqualTo, true, "10000000")]
        public string Password { get; set; }
        public string ForwardAddress { get; set; }
        public bool IsDomainAdmin { get; set; } = true;

        /// <summary>
        /// ApiUserId is left out of data-contract serialization, like OwnerId on the search model.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
