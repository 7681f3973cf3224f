/*
 * Carries one FTP user's data for the workflow API, on top of the fields StatusDto supplies.
 * Fields the caller fills in carry validation attributes. The server, directory-service and
 * FTP-site details at the end are marked IgnoreDataMember, so serializers that honor that
 * attribute keep them out of the exchanged payload.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.FtpUser
{
    public class FtpUserDto : StatusDto
    {
        public int FtpUserId { get; set; }
        public string FtpUserName { get; set; }
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        [NonZero]
        public int WebsiteId { get; set; }
        [Required]
        public string UserName { get; set; }
        [Required]
        public string PermittedPath { get; set; }
        /// <summary>
        /// Required, and MaxLength caps it at 20 characters, so a longer value fails model
        /// validation.
        /// </summary>
        [Required]
        [MaxLength(20)]
        [Encrypt]
        [ComplexPassword]
        public string Password { get; set; }
        public string Description { get; set; }
        public int IsDisabled { get; set; }
        /// <summary>
        /// Read and Write start as true, so a payload that omits them leaves both permissions
        /// granted.
        /// </summary>
        public bool Read { get; set; } = true;
        public bool Write { get; set; } = true;
        [IgnoreDataMember]
        public int ServerId { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public string DomainController { get; set; }
        [IgnoreDataMember]
        public string OuName { get; set; }
        [IgnoreDataMember]
        public string FtpServerType { get; set; }
        [IgnoreDataMember]
        public string DefaultFtpSite { get; set; }
        [IgnoreDataMember]
        public string FtpDefaultRootDirectory { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

    }
}
