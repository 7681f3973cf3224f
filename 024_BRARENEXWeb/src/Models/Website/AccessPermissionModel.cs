/*
 * Holds a website's access and permission settings, tied to a website by WebsiteId and built on
 * TemplateModel; every bool starts false, so any flag left unset stays off.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Website
{
    public class AccessPermissionModel : TemplateModel
    {
        public int WebsiteId { get; set; }
        public string ServerType { get; set; }
        public bool AllowAnonymous { get; set; } = false;
        public bool IntegratedWindowsAuthentication { get; set; } = false;
        public bool AccessPermissions { get; set; } = false;
        public bool EnableLogging { get; set; } = false;
        public bool ScriptPermission { get; set; } = false;
        public bool ExecPermission { get; set; } = false;
        /// <summary>
        /// This string sits beside the ExecPermission flag, and nothing in this class keeps the two
        /// in step.
        /// </summary>
        public string ExecutePermissions { get; set; }
        public bool ReadPermission { get; set; } = false;
        public bool WritePermission { get; set; } = false;
        public bool HandlerReadPermission { get; set; } = false;
    }
}
