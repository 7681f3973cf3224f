using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Models.ControlServer;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The choices the control server pages offer, in ViewBag.
    /// </summary>
    public partial class ControlServerController
    {
        /// <summary>
        /// ViewBag.Servers: the managed servers a control server can run on.
        /// </summary>
        private void PopulateServerDropdown()
        {
            ViewBag.Servers = new SelectList(_serversServiceClient.ListAllServers(), "ServerId", "SystemNameWithIp");
        }

        /// <summary>
        /// ViewBag.ProvisioningServers: the servers a control server can provision (without the
        /// control server's own server).
        /// </summary>
        private void PopulateProvisioningServerDropdown(int serverId = 0)
        {
            var servers = _serversServiceClient.ListProvisioningServersByCSId(0, string.Empty).Where(s => s.ServerId != serverId);
            ViewBag.ProvisioningServers = new SelectList(servers, "ServerId", "ProvisioningServerDisplayName");
        }

        /// <summary>
        /// ViewBag.GeneralOperations: the tools a general operation runs (1: the PKI loader).
        /// </summary>
        private void PopulateGeneralOperationDropdown()
        {
            ViewBag.GeneralOperations = new SelectList(new[] { new SelectListItem { Value = "1", Text = "PKI" } }, "Value", "Text");
        }

        /// <summary>
        /// ViewBag.BackupTypes: the names of the operations configured on the control servers so far.
        /// </summary>
        private void PopulateBackupTypesDropdown()
        {
            var names = _controlServerServiceClient.CheckControlServer()
                .SelectMany(c => _controlServerServiceClient.ListAllConfiguredProvisioningServers(
                    new ControlServersConfiguredOperationSearchModel { ControlServerId = c.ControlServerId }, null, null, 1, 0).rows)
                .OfType<ControlServersConfiguredOperationSearchModel>().Select(r => r.BackupType)
                .Where(n => !string.IsNullOrEmpty(n)).Distinct().OrderBy(n => n).ToList();
            ViewBag.BackupTypes = names;
        }

        /// <summary>
        /// ViewBag.ControlServerUsers: the panel's users a control server can be reached as.
        /// </summary>
        private void PopulateControlServerUserDropdown(int userId)
        {
            ViewBag.ControlServerUsers = new SelectList(_usersServiceClient.ListAllUsers(), "UserId", "UserName", userId);
        }
    }
}
