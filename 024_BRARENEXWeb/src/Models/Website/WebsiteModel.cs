/*
 * Carries one website's settings, usage figures and creation options between views, forms and
 * JSON, with no logic beyond its IpAddress property. IpAddress keeps up to two addresses in two
 * private fields: the setter splits a slash-separated value, and the getter rejoins them with a
 * slash. The sub-domain and FTP fields carry validation attributes, and ServerName is left out of
 * serialized JSON when it is null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Website
{
    public class WebsiteModel : CommonWebsitePropertiesModel
    {
        private string _ipAddress;
        private string _ipAddress1;

        private BRARENEX.Web.Common.Localizer.CaptionDelegate Localize { get; set; }

        public string OwnerName { get; set; }

        /// <summary>
        /// The folder of the website the file manager shows, relative to RootFolderPath.
        /// </summary>
        public string BasePath { get; set; }

        /// <summary>
        /// The setter and getter are not symmetric, so a value written here may read back
        /// differently, as the traces below show.
        /// </summary>
        public string IpAddress
        {
            set
            {
                if (value != null && value.Contains("/"))
                {
                    string[] ipAddresses = value.Split('/');
                    if (ipAddresses.Length > 0)
                        _ipAddress = ipAddresses[0];

                    if (ipAddresses.Length > 1)
                        _ipAddress1 = ipAddresses[1];

                }
                else
                    _ipAddress = value;
            }
            get
            {
                // The slash is always added, even when a part is null, because concatenation
                // treats null as empty. With both fields unset, this returns "/".
                return _ipAddress + "/" + _ipAddress1;
            }
        }
        public string ProviderName { get; set; }
        public string DotnetVersion { get; set; }

        [LocalizedRequired("add-website", "JS3")]
        public string SubDomainName { get; set; }
        public string WebsiteState { get; set; }
        public int OwnerId { get; set; }
        public int ServerId { get; set; }
        public int ServerRoleId { get; set; }
        public int CResourceId { get; set; }
        public bool IsNameBased { get; set; }
        public bool DotNetEnabled { get; set; }
        public string PHPVersion { get; set; }
        public bool PhpEnabled { get; set; }
        public bool PerlEnabled { get; set; }
        public bool ColdFusionEnabled { get; set; }
        public bool StatsEnabled { get; set; }
        public bool FrontPagePermission { get; set; }
        public bool SubDomain { get; set; }

        public bool IsDedicated { get; set; }
        public bool IsDedicatedIpEnabled { get; set; }
        public bool IsDedicatedSslEnabled { get; set; }
        public string Status { get; set; }
        public double DiskUsage { get; set; }
        public double BandwidthUsage { get; set; }
        public bool FtpSiteCreated { get; set; }
        public bool VirtualDirectoryCreated { get; set; }
        public string DisplayIPStatus { get; }
        public string DisplayWebsiteName { get; }
        public string DisplayWebsiteStatus { get; }
        public string DisplayProviders { get; }
        public string UserName { get; set; }
        public string RootFolderPath { get; set; }
        public string SoftaculousPath { get; set; }
        public bool CreateFtpUser { get; set; }

        [LocalizedRequired("ftp-user", "JS1")]
        public string FtpUserName { get; set; }
        [UIHint("Password")]
        [LocalizedRequired("ftp-user", "JS2")]
        public string FtpUserPassword { get; set; }
        [UIHint("Password")]
        [LocalizedRequired("ftp-user", "JS6")]
        [EqualTo("FtpUserPassword", "ftp-user", "JS3")]
        public string ConfirmFtpPassword { get; set; }

        public WebsiteCreationReportModel WebsiteCreationReport { get; set; }
        public bool CreateMailDomain { get; set; }
        public string MailProviderName { get; set; }
        public int MailServerRoleId { get; set; }
        public bool CreateDns { get; set; }
        public string DnsProviderName { get; set; }
        public int DnsServerRoleId { get; set; }

        public string WinDedicatedIpEnabled { get; set; }
        public string LinDedicatedIpEnabled { get; set; }

        /// <summary>
        /// With Newtonsoft.Json, this property is omitted from the serialized output when it is
        /// null, instead of being written as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        public bool FtpUserCreated { get; set; }

        public string FtpPrefix { get; set; }
    }
}
