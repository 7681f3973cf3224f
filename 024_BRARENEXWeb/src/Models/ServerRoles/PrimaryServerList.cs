/*
 * Model carrying a single primary server name as a string.
 */
namespace BRARENEX.Web.Models.ServerRoles
{
    public class PrimaryServerList
    {
        public string PrimaryServer { get; set; }
    }
}
