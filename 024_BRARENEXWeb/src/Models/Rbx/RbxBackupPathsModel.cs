/*
 * Input for setting a server's backup path. The web and database roles both stay enabled unless
 * the caller clears them.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Rbx
{
    public class RbxBackupPathsModel
    {
        public int ServerId { get; set; }
        [Required]
        public string BackupPath { get; set; }
        public bool WebRoleEnabled { get; set; } = true;
        public bool DatabaseRoleEnabled { get; set; } = true;
    }
}
