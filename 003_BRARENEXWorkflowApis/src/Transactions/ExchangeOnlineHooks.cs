using System;
using System.Linq;
using Autofac;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Services;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Exchange Online of a tenant, reached through the Office 365 agent of the panel's Office 365 role whose
    /// partner account is the administrator connected with: the tenant's mail domains are removed (Disable) or
    /// added back (Create). A refusal or failure is logged and answers false.
    /// </summary>
    public class ExchangeOnlineHooks
    {
        private readonly Helpers.Logger _logger;
        private IOffice365Endpoint _endpoint;
        private Office365CspSettingsPDto _settings;

        public ExchangeOnlineHooks(Helpers.Logger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Opens the session with the administrator's account; false when no Office 365 role has it or the
        /// agent refuses it.
        /// </summary>
        public bool Connect(string adminEmail, string adminPassword)
        {
            return Run(() =>
            {
                var servers = ServiceProvider.Container.Resolve<IServersTransaction>();
                using (var scope = new UnitOfWorkScope())
                {
                    foreach (var role in scope.Query<Office365Role>("SELECT r.serverroleid AS ServerRoleId, s.serverip AS ServerIp FROM serverroles r JOIN servers s ON s.serverid = r.serverid WHERE r.roleid = @roleId", new { roleId = (int)Common.Constants.ServerRoles.Office365 }).ToList())
                    {
                        var office365 = servers.GetServerRoleDetails(role.ServerRoleId)?.Office365ServerSettings;
                        if (office365 == null || !string.Equals(office365.CSPUserName, adminEmail, StringComparison.OrdinalIgnoreCase)) continue;
                        _settings = new Office365CspSettingsPDto { UserName = adminEmail, Password = adminPassword, ApplicationId = office365.ApplicationId, ApplicationSecret = office365.ApplicationSecret, ApplicationDomain = office365.ApplicationDomain, PartnerServiceApiRoot = office365.PartnerServiceApiRoot, DomainSuffix = office365.DomainSuffix };
                        _endpoint = ServiceProvider.Container.Resolve<IEndpointsTransaction>().GetOffice365Endpoint(role.ServerIp);
                        return _endpoint.CheckConnectivity(_settings);
                    }
                }
                return null;
            });
        }

        public bool Disable(string domain)
        {
            return Run(() => _endpoint.DeleteOrganizationMailDomain(new ExchangeMailDomainPDto { Settings = _settings, MailDomainName = domain }));
        }

        public bool Create(string domain)
        {
            return Run(() => _endpoint.AddOrganizationMailDomain(new ExchangeMailDomainPDto { Settings = _settings, MailDomainName = domain }));
        }

        public void Disconnect()
        {
            _endpoint?.Dispose();
            _endpoint = null;
        }

        private bool Run(Func<StatusPDto> call)
        {
            try
            {
                var status = call();
                if (status != null && !status.IsSucceed) _logger.Error("Exchange Online: " + status.StatusMessage);
                return status != null && status.IsSucceed;
            }
            catch (Exception ex)
            {
                _logger.Error("Exchange Online", ex);
                return false;
            }
        }

        private class Office365Role
        {
            public int ServerRoleId { get; set; }
            public string ServerIp { get; set; }
        }
    }
}
