/*
 * Describes one mail domain for the detail and listing pages, pairing stored values with read-only
 * properties computed for display. DisplayProviders, MailDomainType and WebMailAccess build their
 * text from ProviderName, from WebsiteName and AddDns, and from MailDomainName, so those inputs
 * must be set before these properties are read. Several fields carry conditional validation tied
 * to the CreateForMe, MailOnly and AddDns flags.
 */
using System;
using System.Linq;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Common;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.MailDomain
{
    public class MailDomainModel: Shared.TemplateModel
    {
        private Localizer.CaptionDelegate Caption { get; set; }
        public int MailDomainId { get; set; }
        public int OwnerId { get; set; }
        [RequiredIf("CreateForMe","0","mail-domain","JS1")]
        public string UserName { get; set; }
        public int ServerRoleId { get; set; }
        public bool CreateForMe { get; set; }
        
        public bool MailOnly { get; set; }
        public bool AddDns { get; set; }

        [RequiredIf("MailOnly", "0", "mail-domain", "JS4")]
        public string WebsiteName { get; set; }
        public string ProviderName { get; set; }
        public string DisplayProviders 
        {
            get 
            {
                // Adds a space after each comma, so "a,b" becomes "a, b"; a null or empty value is
                // returned unchanged.
                return !string.IsNullOrEmpty(this.ProviderName) && this.ProviderName.Contains(",")
                    ? this.ProviderName.Replace(",", ", ")
                    : this.ProviderName;
            } 
            
        }
        public string DnsProviderName { get; set; }
        [LocalizedRequired("mail-domain", "JS6")]

        public string MailDomainName { get; set; }

        public int WebsiteId { get; set; }
        public int DnsServerRoleId { get; set; }
        public int TotalMailboxes { get; set; }
        public bool WebSiteDashBoard { get; set; }

        /// <summary>
        /// The detail page's mode (add for a new mail domain).
        /// </summary>
        public BRARENEX.Web.Common.Enums.DetailPageModes Mode { get; set; }
        [RequiredIf("AddDns", "1", "dns-zone", "JS8")]

        public string MailServerIp { get; set; }
        public int MailServerId { get; set; }
        public string OwnerName { get; set; }
        public string MailDomainType 
        {
            get 
            {
                // This exact website name takes precedence over AddDns; any other name falls
                // through to the AddDns check and then to the default caption.
                if (this.WebsiteName == "Mail In a Box System Mode")
                {
                    return Localizer.T("mail-domain", "MD4");
                }
                else if(this.AddDns)
                {
                    return Localizer.T("mail-domain", "MD5");
                }
                else 
                {
                    return Localizer.T("mail-domain", "MD6");
                }
            }
        }
        public string IpAddress { get; set; }
        public string MailAccessUrl { get; set; }
        public string MailAdminUrl { get; set; }
        public string WebMailAccess
        {
            get 
            {
                return "https://" + this.MailDomainName + ":444/mew_webmail/src/login.php";
            }
        }
        /// <summary>
        /// Newtonsoft leaves this property out of the serialized JSON when it is null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }
        public string Platform { get; set; }
    }
}
