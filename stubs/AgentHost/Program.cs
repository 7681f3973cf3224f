// AgentHost: one program that stands in, on this machine, for the hosts that can't be had here. It hosts each
// agent stand-in of stubs/ over WCF (the binding the 015 endpoints use) at AgentAddress + its ServicePathConstants
// path, the SMTP stand-in that writes each message it receives to MailFolder and the card payment gateway
// stand-in at PaymentGatewayAddress, the licence service stand-in at LicenseServiceAddress and the registrar, spam
// filter and site builder stand-ins at their addresses (HTTP). tools/start.sh starts it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using BRARENEX.Provisioning.Endpoints.ActiveDirectoryService;
using BRARENEX.Provisioning.Endpoints.DatabasesService;
using BRARENEX.Provisioning.Endpoints.DnsServerService;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.FtpServerService;
using BRARENEX.Provisioning.Endpoints.WebServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.MailServerService;
using BRARENEX.Provisioning.Endpoints.Office365Service;
using BRARENEX.Provisioning.Endpoints.ServerInfoService;
using BRARENEX.Provisioning.Endpoints.SharePointServerService;
using BRARENEX.Provisioning.Endpoints.VirtualizationServerService;
using BRARENEX.Provisioning.Endpoints.SkypeService;
using BRARENEX.Provisioning.Endpoints.LoggingService;
using BRARENEX.Stubs.ActiveDirectoryAgent;
using BRARENEX.Stubs.DatabaseAgent;
using BRARENEX.Stubs.DnsAgent;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Stubs.Office365Agent;
using BRARENEX.Stubs.MailAgent;
using BRARENEX.Stubs.FtpServerAgent;
using BRARENEX.Stubs.PaymentGateway;
using BRARENEX.Stubs.LicenseService;
using BRARENEX.Stubs.SiteBuilder;
using BRARENEX.Stubs.SpamFilter;
using BRARENEX.Stubs.TicketService;
using BRARENEX.Stubs.S3Service;
using BRARENEX.Stubs.EC2Service;
using BRARENEX.Stubs.AzureService;
using BRARENEX.Stubs.RegistrarService;
using BRARENEX.Stubs.WebServerAgent;
using BRARENEX.Stubs.ServerInfoAgent;
using BRARENEX.Stubs.WebsiteManagerAgent;
using BRARENEX.Provisioning.Endpoints.WebsiteManagerService;
using BRARENEX.Stubs.SharePointAgent;
using BRARENEX.Stubs.SkypeAgent;
using BRARENEX.Stubs.Smtp;
using BRARENEX.Stubs.VirtualizationAgent;
using BRARENEX.Stubs.LoggingAgent;

namespace BRARENEX.Stubs.AgentHost
{
    public static class Program
    {
        #region Class Variables

        private static readonly List<ServiceHost> _hosts = new List<ServiceHost>();
        private static string _agentAddress;

        #endregion

        #region Main

        public static void Main(string[] args)
        {
            _agentAddress = (ConfigurationManager.AppSettings["AgentAddress"] ?? "http://127.0.0.1:8090").TrimEnd('/');

            // The agent stand-ins, one line each.
            Host<IDnsServerService>(new DnsAgentStandIn(), ServicePathConstants.DnsServerEndpointService);
            Host<IDatabasesService>(new DatabaseAgentStandIn(), ServicePathConstants.DatabasesEndpointService);
            Host<IMailServerService>(new MailAgentStandIn(), ServicePathConstants.MailServerEndpointService);
            Host<IWebServerService>(new WebServerAgentStandIn(), ServicePathConstants.WebServerEndpointService);
            Host<IFtpServerService>(new FtpServerAgentStandIn(), ServicePathConstants.FtpServerEndpointService);
            Host<IActiveDirectoryService>(new ActiveDirectoryAgentStandIn(), ServicePathConstants.ActiveDirectoryEndpointService);
            Host<IExchangeServerService>(new ExchangeAgentStandIn { Version = ConfigurationManager.AppSettings["ExchangeVersion"] }, ServicePathConstants.ExchangeServerEndpointService);
            Host<ISharePointServerService>(new SharePointAgentStandIn(), ServicePathConstants.SharePointServerEndpointService);
            Host<IVirtualizationServerService>(new VirtualizationAgentStandIn(), ServicePathConstants.VirtualizationServerEndpointService);
            Host<IOffice365Service>(new Office365AgentStandIn(), ServicePathConstants.Office365EndpointService);
            Host<ISkypeService>(new SkypeAgentStandIn(), ServicePathConstants.SkypeEndpointService);
            Host<ILoggingService>(new LoggingAgentStandIn(), ServicePathConstants.LoggingEndpointService);
            Host<IWebsiteManagerService>(new WebsiteManagerAgentStandIn(Path.GetFullPath(ConfigurationManager.AppSettings["SitesFolder"] ?? ".run/sites")), ServicePathConstants.WebsiteManagerEndpointService);

            // Last: the server-info agent holds the services hosted here as the server's system services.
            Host<IServerInfoService>(new ServerInfoAgentStandIn(_hosts.Select(h => h.Description.Endpoints.First().Contract.Name.Substring(1)).Concat(new[] { "ServerInfoService", "SmtpService" })),
                ServicePathConstants.ServerInfoEndpointService);

            int smtpPort = int.Parse(ConfigurationManager.AppSettings["SmtpPort"] ?? "2525");
            string mailFolder = Path.GetFullPath(ConfigurationManager.AppSettings["MailFolder"] ?? ".run/mail");
            new SmtpStandIn(IPAddress.Loopback, smtpPort, mailFolder).Start();
            Console.WriteLine("SMTP stand-in on 127.0.0.1:" + smtpPort + ", messages to " + mailFolder);

            string gatewayAddress = ConfigurationManager.AppSettings["PaymentGatewayAddress"] ?? "http://127.0.0.1:8091/";
            new PaymentGatewayStandIn(gatewayAddress).Start();
            Console.WriteLine("Card payment gateway stand-in on " + gatewayAddress + " (declines every card)");

            string licenseAddress = ConfigurationManager.AppSettings["LicenseServiceAddress"] ?? "http://127.0.0.1:8092/";
            new LicenseServiceStandIn(licenseAddress).Start();
            Console.WriteLine("Licence service stand-in on " + licenseAddress + " (refuses every request)");

            string registrarAddress = ConfigurationManager.AppSettings["RegistrarServiceAddress"] ?? "http://127.0.0.1:8093/";
            new RegistrarServiceStandIn(registrarAddress).Start();
            Console.WriteLine("Domain registrar stand-in on " + registrarAddress);

            string spamFilterAddress = ConfigurationManager.AppSettings["SpamFilterAddress"] ?? "http://127.0.0.1:8094/";
            new SpamFilterStandIn(spamFilterAddress).Start();
            Console.WriteLine("Spam filter stand-in on " + spamFilterAddress);

            string siteBuilderAddress = ConfigurationManager.AppSettings["SiteBuilderAddress"] ?? "http://127.0.0.1:8095/";
            new SiteBuilderStandIn(siteBuilderAddress).Start();
            Console.WriteLine("Site builder stand-in on " + siteBuilderAddress);

            string ticketServiceAddress = ConfigurationManager.AppSettings["TicketServiceAddress"] ?? "http://127.0.0.1:8096/";
            new TicketServiceStandIn(ticketServiceAddress).Start();
            Console.WriteLine("Ticket service stand-in on " + ticketServiceAddress);

            string s3ServiceAddress = ConfigurationManager.AppSettings["S3ServiceAddress"] ?? "http://127.0.0.1:8097/";
            new S3ServiceStandIn(s3ServiceAddress, ConfigurationManager.AppSettings["S3AccessKeyId"] ?? "brarenex").Start();
            Console.WriteLine("Amazon S3 stand-in on " + s3ServiceAddress);
            string ec2ServiceAddress = ConfigurationManager.AppSettings["EC2ServiceAddress"] ?? "http://127.0.0.1:8099/";
            new EC2ServiceStandIn(ec2ServiceAddress, ConfigurationManager.AppSettings["EC2AccessKeyId"] ?? "brarenex").Start();
            Console.WriteLine("Amazon EC2 stand-in on " + ec2ServiceAddress);
            string azureServiceAddress = ConfigurationManager.AppSettings["AzureServiceAddress"] ?? "http://127.0.0.1:8098/";
            var azureAccount = (ConfigurationManager.AppSettings["AzureAccount"] ?? "brarenex|brarenex|brarenex|00000000-0000-0000-0000-000000000001").Split('|');
            new AzureServiceStandIn(azureServiceAddress, azureAccount[0], azureAccount[1], azureAccount[2], azureAccount[3],
                ConfigurationManager.AppSettings["AzureRegions"], ConfigurationManager.AppSettings["AzureImages"]).Start();
            Console.WriteLine("Microsoft Azure stand-in on " + azureServiceAddress);

            string schedulerAddress = ConfigurationManager.AppSettings["AmazonSchedulerAddress"] ?? "http://127.0.0.1:8102/";
            new BRARENEX.Stubs.AmazonScheduler.AmazonSchedulerStandIn(schedulerAddress).Start();
            Console.WriteLine("Amazon EventBridge Scheduler stand-in on " + schedulerAddress);

            string provisioningApiAddress = ConfigurationManager.AppSettings["ProvisioningApiAddress"] ?? "http://127.0.0.1:8103/";
            new BRARENEX.Stubs.ProvisioningApi.ProvisioningApiStandIn(provisioningApiAddress, ConfigurationManager.AppSettings["ProvisioningPools"] ?? "1|pool01.brarenex.local|default").Start();
            Console.WriteLine("Provisioning API stand-in on " + provisioningApiAddress);

            string linuxAgentAddress = ConfigurationManager.AppSettings["LinuxAgentAddress"] ?? "http://127.0.0.1:8104/";
            new BRARENEX.Stubs.LinuxAgent.LinuxAgentStandIn(linuxAgentAddress).Start();
            Console.WriteLine("Linux agent (shell) stand-in on " + linuxAgentAddress);
            // the shell of the servers whose agents answer here: a trigger's command is posted to the agent address itself
            // (on every address of its port, as the agents' listener binds it)
            string shellAddress = "http://*:" + new Uri(_agentAddress).Port + "/";
            new BRARENEX.Stubs.LinuxAgent.LinuxAgentStandIn(shellAddress).Start();
            Console.WriteLine("Shell stand-in on " + shellAddress);

            string rbxFileReceiverAddress = ConfigurationManager.AppSettings["RbxFileReceiverAddress"] ?? "http://127.0.0.1:8105/";
            string rbxFileReceiverFolder = Path.GetFullPath(ConfigurationManager.AppSettings["RbxFileReceiverFolder"] ?? ".run/rbx-receiver");
            new BRARENEX.Stubs.RbxFileReceiver.RbxFileReceiverStandIn(rbxFileReceiverAddress, rbxFileReceiverFolder).Start();
            Console.WriteLine("Backup file receiver stand-in on " + rbxFileReceiverAddress + ", what it is sent kept in " + rbxFileReceiverFolder);

            Thread.Sleep(Timeout.Infinite);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Hosts one agent stand-in at the agent address and the path its 015 endpoint calls.
        /// </summary>
        private static void Host<TContract>(TContract standIn, string path)
        {
            var host = new ServiceHost(standIn, new Uri(_agentAddress + path));
            host.AddServiceEndpoint(typeof(TContract), BindingHelper.GetBinding(), string.Empty);
            host.Open();
            _hosts.Add(host);
            Console.WriteLine(typeof(TContract).Name + " stand-in on " + _agentAddress + path);
        }

        #endregion
    }
}
