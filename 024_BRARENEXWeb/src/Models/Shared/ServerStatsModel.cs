/*
 * Carries one flag for whether any role is configured, plus the inherited status.
 */
using System.Web;
namespace BRARENEX.Web.Models.Shared
{
    public class ServerStatsModel : StatusModel
    {
        public bool AnyRoleConfigured { get; set; }
    }
}
