using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using System.Web.Mvc;
using System;
using System.Collections.Generic;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.ExchangeServer;

namespace BRARENEX.Web.Models.Organizations
{
    /// <summary>
    /// Model for importing an existing organization; only SystemName and MailDomainName carry
    /// required-field validation, so the ids and owner fields arrive unvalidated.
    /// </summary>
    public class ImportOrganizationModel : TemplateModel
    {
        public int OrganizationId { get; set; }
        public int MailboxDatabaseId { get; set; }

        public int OwnerId { get; set; }
        public int ServerRoleId { get; set; }

        public string RoleName { get; set; }

        /// <summary>
        /// Validation messages come from the localizer by page key and caption key, not from
        /// literal text.
        /// </summary>
        [LocalizedRequired("import-organization", "JS1")]
        public string SystemName { get; set; }
        public string OwnerName { get; set; }

        [LocalizedRequired("import-organization", "JS2")]
        public string MailDomainName { get; set; }

        /// <summary>
        /// The import form's connectors, each with the Exchange servers, Active Directory
        /// organizations and mailbox servers of its role: set up by hand, and set up
        /// automatically.
        /// </summary>
        public List<Tuple<ManualConnectorProfileModel, List<ExchangeServerModel>, List<ActiveDirectoryOrganizationModel>, List<ExchangeServerModel>>> ExchangeConnectors { get; set; }

        public List<Tuple<AutoConnectorProfileModel, List<ExchangeServerModel>, List<ActiveDirectoryOrganizationModel>, List<ExchangeServerModel>>> AutoExchangeConnectors { get; set; }

        /// <summary>
        /// Whether automatic connectors are offered.
        /// </summary>
        public bool AutoUser { get; set; }

        /// <summary>
        /// The address of the user the organization is imported for, when a page named one.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The Exchange the organization is on: one on its own premises, or one of this panel.
        /// </summary>
        public ExchangeConnectionModel OnPremisesExchange { get; set; }

        public ExchangeConnectionModel LocalExchange { get; set; }
    }
}
