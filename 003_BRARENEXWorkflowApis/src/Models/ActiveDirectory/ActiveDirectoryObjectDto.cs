/*
 * Data-transfer shapes for Active Directory objects, their general profile, and password changes,
 * each extending StatusDto. Properties marked IgnoreDataMember stay out of serializers that honour
 * that attribute, so ids such as ServerRoleId and ApiUserId can be set in code without being sent
 * or read over the wire. Required attributes mark what DataAnnotations validation checks.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    /// <summary>
    /// One Active Directory object row, carrying identity, naming, location, audit and membership
    /// data.
    /// </summary>
    public class ActiveDirectoryObjectDto : StatusDto
    {
        public int ActiveDirectoryObjectId { get; set; }
        /// <summary>
        /// The object type is internal only and is not exchanged with callers.
        /// </summary>
        [IgnoreDataMember]
        public int ActiveDirectoryObjectType { get; set; }

        public int ActiveDirectoryGroupType { get; set; }
        public string SystemName { get; set; }
        /// <summary>
        /// DataAnnotations validation fails when DisplayName is null, empty or only whitespace.
        /// </summary>
        [Required]
        public string DisplayName { get; set; }
        public string Password { get; set; }
        public string DistinguishedName { get; set; }
        public string UPN { get; set; }
        public string LoginName { get; set; }
        public string OfficeLocation { get; set; }
        public string ManagedBy;
        public string UpnSuffix;
        public string Guid { get; set; }
        public string OU { get; set; }
        public int OwnerId { get; set; }
        [Required]
        public int OrganizationId { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public string Email { get; set; }
        public string OrganizationName { get; set; }
        public UserGeneralProfileDto GeneralProfile { get; set; }
        public bool IsDisabled { get; set; }
        public bool IsDeleted { get; set; }
        public int DeletedBy { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime DateModified { get; set; }
        public int AddedBy { get; set; }
        public DateTime DateAdded { get; set; }
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
        public IList<string> RecipientsAddresses { get; set; }
        public IList<string> ListMembers { get; set; }
        /// <summary>
        /// Read-only and constant, so it is serialized as "Security" whatever IsDistribution holds.
        /// </summary>
        public string ListType { get { return "Security"; } }
        public bool IsDistribution { get; set; }

        public string SubOuName { get; set; }

        /// <summary>
        /// The server the object's server role is on and the panel user that owns it, as a resources sync
        /// loads them; null when that server or user is no more.
        /// </summary>
        [IgnoreDataMember]
        public int? ServerId { get; set; }
        [IgnoreDataMember]
        public int? UserId { get; set; }
    }


    /// <summary>
    /// Links a user id and name to a general profile, with scoping ids kept out of serialization.
    /// </summary>
    public class ActiveDirectoryGeneralProfileDto : StatusDto
    {
        public int UserId { get; set; }

        public string UserName { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
        public UserGeneralProfileDto GeneralProfile { get; set; }
        [IgnoreDataMember]
        public int ActiveDirectoryObjectType { get; set; }
    }

    /// <summary>
    /// Carries a new password for a user id; both are required, while the organization and server
    /// role ids are internal.
    /// </summary>
    public class ActiveDirectoryChangePasswordDto : StatusDto
    {

        [Required]
        public int UserId { get; set; }

        [Required]
        public string Password { get; set; }
        public string UserName { get; set; }
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
    }
}
