/*
 * Carries a status change for one FTP user: IsDisabled and Flag are serialized, while FtpUserId
 * and UserId are marked IgnoreDataMember.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.FtpUser
{
    public class UpdateFtpUserStatusDto : StatusDto
    {
        [IgnoreDataMember]
        public int FtpUserId { get; set; }
        [IgnoreDataMember]
        public int UserId { get; set; }
        public int IsDisabled { get; set; }
        public string Flag { get; set; }
    }
}
