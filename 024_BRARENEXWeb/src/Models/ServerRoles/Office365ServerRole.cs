/*
 * Form models for an Office 365 server role. Office365ServerRole holds ids, status strings, a
 * server-type dropdown with its selection, a country list and many application and partner
 * settings marked LocalizedRequired. MicrosoftAzure nests the Azure administrator credentials and
 * network placement under MicrosoftAzureSettings. Both password fields use the Password template
 * and also accept HTML-like input.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Setting;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class Office365ServerRole
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Platform { get; set; }
        public string Status { get; set; }
        public string ServerStatus { get; set; }
        public string AzureAdDomain { get; set; }
        public bool IsLoggingEnabled { get; set; }
        public string SelectedOffice365ServerType { get; set; }
        public string SrvHostName { get; set; }

        [LocalizedRequired("office365-server", "JS2")]
        public string MailMxIpAddress { get; set; }

        [LocalizedRequired("office365-server", "JS4")]
        public string CSPUserName { get; set; }

        /// <summary>
        /// AllowHtml lets model binding accept a password containing characters such as &lt; that
        /// request validation would otherwise reject.
        /// </summary>
        [AllowHtml]
	    [LocalizedRequired("office365-server", "JS1")]
        [UIHint("Password")]
        public string CSPUserPassword { get; set; }
        public SelectList Office365ServerTypes { get; set; }

        [LocalizedRequired("office365-server", "JS5")]
        public string ApplicationSecret { get; set; }

        [LocalizedRequired("office365-server", "JS6")]
        public string PartnerServiceApiRoot { get; set; }

        [LocalizedRequired("office365-server", "JS8")]
        public string ApplicationDomain { get; set; }

        [LocalizedRequired("office365-server", "JS10")]
        public string ApplicationId { get; set; }

        [LocalizedRequired("office365-server", "JS11")]
        public string Authority { get; set; }

        [LocalizedRequired("office365-server", "JS12")]
        public string UserApplicationId { get; set; }

        public string DomainSuffix { get; set; }
        /// <summary>
        /// AzureSubscriptionId is also declared on MicrosoftAzure; the two are separate properties,
        /// and nothing here keeps them in step.
        /// </summary>
        public string AzureTenantId { get; set; }
        public string AzureSubscriptionId { get; set; }
        public IList<CountryModel> Countries { get; set; }
        public string Region { get; set; }
        public MicrosoftAzure MicrosoftAzureSettings { get; set; }

    }

    public class MicrosoftAzure
    {
        [LocalizedRequired("office365-server", "JS13")]
        public string AzureAdminName { get; set; }
        [AllowHtml]
        [LocalizedRequired("office365-server", "JS14")]
        [UIHint("Password")]
        public string AzureAdminPassword { get; set; }
        /// <summary>
        /// Only the admin name and password are required; the subscription, resource group,
        /// network, subnet and location may bind empty.
        /// </summary>
        public string AzureSubscriptionId { get; set; }
        public string AzureNetworkResourceGroup { get; set; }
        public string AzureVirtualNetworkName { get; set; }
        public string AzureSubnetName { get; set; }
        public string AzureLocation { get; set; }
        
    }
}
