/*
 * Describes one MySQL instance by its server name, install path, address, port, administrator name
 * and server role id.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    public class MySqlInstanceDto
    {
        public string ServerName { get; set; }
        public string InstallPath { get; set; }

        [IPAddress]
        public string IpAddress { get; set; }
        /// <summary>
        /// Port is kept as a string, so no numeric range is checked here.
        /// </summary>
        public string Port { get; set; }
        public string AdministratorName { get; set; }
        public int ServerRoleId { get; set; }
    }
}
