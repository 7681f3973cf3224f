using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeMailContactDto : StatusDto
    {
        public int ExchangeMailContactId { get; set; }

        /// <summary>
        /// On a non-nullable int, Required cannot detect an omitted value, since it binds as zero.
        /// </summary>
        [Required]
        public int OrganizationId { get; set; }

        public string OrganizationName { get; set; }

        public int OwnerId { get; set; }

        /// <summary>
        /// Not serialized, so it never comes from the request body.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [Required]
        public string FirstName { get; set; }

        [Required]
        public string LastName { get; set; }

        public string DisplayName { get; set; }

        public string PrimaryEmailAddress { get; set; }

        public string DistinguishedName { get; set; }

        /// <summary>
        /// Required attributes are checked only where model validation runs.
        /// </summary>
        [Required]
        public string ContactName { get; set; }

        [Required]
        public string ExternalEmailAddress { get; set; }

        public string InternalEmailAddress { get; set; }

        public int ServerRoleId { get; set; }

        public bool HiddenFromAddressLists { get; set; }

        public bool IsDisabled { get; set; }

        public int MaximumRecipients { get; set; }

        public int MaxReceiveSize { get; set; }

        public UserGeneralProfileDto GeneralProfile { get; set; }

        public string SubOU { get; set; }

        public string OrganizationMSOLId { get; set; }

        /// <summary>
        /// The API user who added the contact.
        /// </summary>
        public int CreatedByApiUserId { get; set; }

        /// <summary>
        /// Whether the caller of the list may change the contact.
        /// </summary>
        public bool CanUserEdit { get; set; }

        /// <summary>
        /// The entity a contact is added under (its organization), as the rights check reads it.
        /// </summary>
        [IgnoreDataMember]
        public string ParentEntityCode => BRARENEX.Workflow.Apis.Constants.EntitiesAlias.Organization;

        [IgnoreDataMember]
        public int ParentEntityId => OrganizationId;

        /// <summary>
        /// The user who changed it (the caller), never read from the request body.
        /// </summary>
        [IgnoreDataMember]
        public int ModifiedByESS { get; set; }
    }
}
