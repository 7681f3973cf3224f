// Stand-in for the Exchange server provisioning agent, its servers: the one Exchange server it stands for (the host it is
// asked at, on the machine it runs on), a mailbox, client access and public folder server at once, with Outlook Anywhere
// enabled when it is kept for that host; the domain controller it is told to use. The host's administrator is the first one
// it is told of (name and password); a call with another is refused, as the server refuses a session to a wrong password.
// Its version is the one it is given (AgentHost's ExchangeVersion setting), none otherwise.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos.Exchange;

namespace BRARENEX.Stubs.ExchangeAgent
{
    public partial class ExchangeAgentStandIn
    {
        #region Servers

        /// <summary>
        /// The Exchange version the host runs, as its operator set it (AgentHost's ExchangeVersion setting); none when unset.
        /// </summary>
        public string Version { get; set; }

        private readonly Dictionary<string, string[]> _administrators = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Refuses (a fault, as a refused remote session) an administrator or password other than the host's.
        /// </summary>
        private void Admit(ExchangeSettingsPDto settings)
        {
            lock (_administrators)
            {
                string[] administrator;
                if (!_administrators.TryGetValue(settings.HostName ?? "", out administrator))
                    _administrators[settings.HostName ?? ""] = administrator = new[] { settings.AdminName, settings.AdminPassword };
                if (!string.Equals(administrator[0], settings.AdminName, StringComparison.OrdinalIgnoreCase) || administrator[1] != settings.AdminPassword)
                    throw new FaultException("Access is denied: the user name or password of " + settings.AdminName + " is incorrect at " + settings.HostName);
            }
        }

        public DomainControllerListPDto GetDomainControllers(ExchangeSettingsPDto settings)
        {
            Admit(settings);
            var answer = new DomainControllerListPDto();
            if (!string.IsNullOrEmpty(settings.DomainController))
                answer.DomainControllers.Add(new DomainControllerPDto { Name = settings.DomainController.Split('.')[0], Fqdn = settings.DomainController });
            return answer;
        }

        public ExchangeServerListPDto GetExchangeServers(ExchangeSettingsPDto settings) => Servers(settings);

        public ExchangeServerListPDto GetMailboxServers(ExchangeSettingsPDto settings) => Servers(settings);

        public ExchangeServerListPDto GetClientAccessServers(ExchangeSettingsPDto settings) => Servers(settings);

        public ExchangeServerListPDto GetPublicFolderServers(ExchangeSettingsPDto settings) => Servers(settings);

        private ExchangeServerListPDto Servers(ExchangeSettingsPDto settings)
        {
            Admit(settings);
            var name = string.IsNullOrEmpty(settings.HostName) ? Environment.MachineName : settings.HostName;
            var address = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            lock (_recipients)
            {
                var answer = new ExchangeServerListPDto();
                answer.ExchangeServers.Add(new ExchangeServerPDto
                {
                    Name = name.Split('.')[0],
                    Fqdn = name,
                    HostName = name,
                    Domain = name.Contains('.') ? name.Substring(name.IndexOf('.') + 1) : null,
                    IpAddress = address?.ToString(),
                    IsMailboxServer = "True",
                    IsClientAccessServer = "True",
                    IsPublicFolderServer = "True",
                    AdminDisplayVersion = Version,
                    OutLookAnywhereEnabled = _outlookAnywhere.ContainsKey(name)
                });
                return answer;
            }
        }

        #endregion
    }
}
