/*
 * Defines the data shapes for user profiles, a profile's Microsoft identifiers, custom field
 * values and user roles. Most of them extend StatusDto. UserProfileDto uses DataAnnotations
 * attributes, so a validator can reject a profile before it is used. Id fields marked
 * IgnoreDataMember stay off the data-contract wire format. UserRolesDto reports its count from its
 * own list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class UserProfileDto : StatusDto
    {
        public IList<UserCustomFieldDto> CustomFields { get; set; }

        /// <summary>
        /// These three ids are skipped by data-contract serialization, so a client can neither
        /// supply nor see them.
        /// </summary>
        [IgnoreDataMember]
        public int UserProfileId { get; set; }
        [IgnoreDataMember]
        public int UserId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [Required]
        public string FirstName { get; set; }
        [Required]
        public string LastName { get; set; }
        /// <summary>
        /// Required would always pass on a non-nullable int, because it is never null, so the
        /// custom NonZero attribute checks Country instead.
        /// </summary>
        [NonZero]
        public int Country { get; set; }
        [Required]
        public string State { get; set; }
        [Required]
        public string City { get; set; }
        [Required]
        public string StreetAddress { get; set; }
        public string StreetAddress2 { get; set; }
        /// <summary>
        /// Required rejects a missing address, and EmailAddress checks the format of the value that
        /// is given.
        /// </summary>
        [Required]
        [EmailAddress]
        public string EmailAddress { get; set; }
        public string CustomFieldXml { get; set; }
        public string PostalCode { get; set; }

        [Required]
        public string PhoneNo { get; set; }

        public string FaxNo { get; set; }

        public string Company { get; set; }

        public string SocialSecurityNo { get; set; }

        public string CountryName { get; set; }

        public string StateName { get; set; }

        public string MicrosoftId { get; set; }
        public string MpnId { get; set; }
    }

    public class UserCustomFieldDto
    {
        public int CustomFieldId { get; set; }

        public string Value { get; set; }
    }

    public class UserMicrosoftProfileDto : StatusDto
    {
        [IgnoreDataMember]
        public int UserProfileId { get; set; }
        [IgnoreDataMember]
        public int UserId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        public string MicrosoftId { get; set; }
        public string MpnId { get; set; }

    }

    public class UserRoleDto : StatusDto
    {
        public int RoleId { get; set; }

        public string SystemName { get; set; }

        [Required]
        public string DisplayName { get; set; }

        public bool IsSubAdminRole { get; set; }

        public string Flag { get; set; }
    }

    public class UserRolesDto : StatusDto
    {
        public IList<UserRoleDto> UserRoles { get; set; }

        /// <summary>
        /// Computed on each read and has no setter: a list of 3 roles gives 3, and a null list
        /// gives 0 rather than throwing.
        /// </summary>
        public int TotalRecords {
            get { return UserRoles != null ? UserRoles.Count : 0; }
        }
    }
}
