/*
 * Pairs a role name with a count, plus the inherited success and error status.
 */
using System.Web;
namespace BRARENEX.Web.Models.Shared
{
    public class ServerRoleStatsModel : StatusModel
    {
        public string RoleName { get; set; }

        public int Count { get; set; }
    }
}
