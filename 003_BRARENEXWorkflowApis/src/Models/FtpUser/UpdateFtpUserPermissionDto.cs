/*
 * Request to set an FTP user's read and write permissions for one website.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.FtpUser
{
    public class UpdateFtpUserPermissionDto : Shared.StatusDto
    {
        /// <summary>
        /// Ids and flag carry IgnoreDataMember and are skipped by serializers honoring it.
        /// </summary>
        [IgnoreDataMember]
        public int FtpUserId { get; set; }
        [IgnoreDataMember]
        public int UserId { get; set; }
        [IgnoreDataMember]
        public string Flag { get; set; }
        public int WebsiteId { get; set; }
        /// <summary>
        /// Both permissions default to true when omitted.
        /// </summary>
        public bool Read { get; set; } = true;
        public bool Write { get; set; } = true;
    }
}
