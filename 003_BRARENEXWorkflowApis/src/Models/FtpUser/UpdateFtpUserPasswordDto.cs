/*
 * Holds a password change for one FTP user. Only Password and UserName travel in the payload, and
 * both are Required. The IDs, Flag, server type and DC name are marked IgnoreDataMember and stay
 * out of serialized data.
 */
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.FtpUser
{
    public class UpdateFtpUserPasswordDto : StatusDto
    {
        [IgnoreDataMember]
        public int FtpUserId { get; set; }
        [IgnoreDataMember]
        public int UserId { get; set; }
        /// <summary>
        /// Capped at 20 characters, the same limit as FtpUserDto.Password.
        /// </summary>
        [MaxLength(20)]
        [Encrypt]
        [ComplexPassword]
        [Required]
        public string Password { get; set; }
        [Required]
        public string UserName { get; set; }       
        [IgnoreDataMember]
        public string Flag { get; set; }
        [IgnoreDataMember]
        public string FtpServerType { get; set; }
        [IgnoreDataMember]
        public string DcName { get; set; }
    }
}
