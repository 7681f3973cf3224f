/*
 * Pairs a user id with a flag saying whether that account is disabled.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryUserStatusModel : TemplateModel
    {
        public int UserId { get; set; }
        public bool IsDisabled { get; set; }
    }
}
