namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    /// <summary>
    /// Paths of the agents' services, appended to the server's host address (scheme, host and port).
    /// </summary>
    public static class ServicePathConstants
    {
        public const string ActiveDirectoryEndpointService = "/ActiveDirectoryService.svc";
        public const string CloudVirtualizationEndpointService = "/CloudVirtualizationService.svc";
        public const string DatabasesEndpointService = "/DatabasesService.svc";
        public const string DnsServerEndpointService = "/DnsServerService.svc";
        public const string ExchangeServerEndpointService = "/ExchangeServerService.svc";
        public const string FtpServerEndpointService = "/FtpServerService.svc";
        public const string IOEndpointService = "/IOService.svc";
        public const string LoggingEndpointService = "/LoggingService.svc";
        public const string MailServerEndpointService = "/MailServerService.svc";
        public const string Office365EndpointService = "/Office365Service.svc";
        public const string ServerInfoEndpointService = "/ServerInfoService.svc";
        public const string SharePointServerEndpointService = "/SharePointServerService.svc";
        public const string SkypeEndpointService = "/SkypeService.svc";
        public const string VirtualizationServerEndpointService = "/VirtualizationServerService.svc";
        public const string WebServerEndpointService = "/WebServerService.svc";
        public const string WebsiteManagerEndpointService = "/WebsiteManagerService.svc";
    }
}
