/*
 * Carries one distribution list's form data together with its organization and recipient details.
 * Validation depends on NewList: DisplayName is required only for a new list, ExistingName only
 * otherwise, and EmailAddress is always required. The read-only Type property turns the stored
 * ListType code into a short kind name.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangeDistributionListModel:TemplateModel
    {

        public int ExchangeDistributionListId { get; set; }
        public int OrganizationId { get; set; }
        public int InComingMessageSizeLimit { get; set; }
        public int CresourceId { get; set; }

        [RequiredIf("NewList", Operator.EqualTo, true, "add-ExchageDistributionList", "JS1")]
        public string DisplayName { get; set; }


        /// <summary>
        /// This is the reverse of the condition on DisplayName, so a given NewList value demands
        /// exactly one of the two names.
        /// </summary>
        [RequiredIf("NewList", Operator.NotEqualTo, true, "add-ExchageDistributionList", "JS1")]
        public string ExistingName { get; set; }


        /// <summary>
        /// Defaults to true, so a newly constructed model checks DisplayName until NewList is set
        /// to false.
        /// </summary>
        public bool NewList { get; set; } = true;

        public string MailDomainName { get; set; }

        [LocalizedRequired("add-ExchageDistributionList", "JS2")]
        public string EmailAddress { get; set; }

        public bool IsDistribution { get; set; } = true;
        public bool IsAllSenderAuthenticated { get; set; } = true;
        public string ModeratorAddress { get; set; }
        public string MemberAddress { get; set; }
        public string SearchCritera { get; set; }
        public string CriteriaValue { get; set; }
        public string ManagedBy { get; set; }
        public string RecipientName { get; set; }


        public string Groups { get; set; }
        public string ListAdmin { get; set; }
        public string ListType { get; set; }

        /// <summary>
        /// Recomputed on every read. For example, "DL_SecurityGroup" gives "security", while any
        /// unmatched value, including null or "DL_Dynamic", falls through to "dynamic".
        /// </summary>
        public string Type { get { return ListType == "DL_DistributionList" ? "distribution" : this.ListType == "DL_SecurityGroup" ? "security" : this.ListType == "DL_Room" ? "room" :  "dynamic"; } }

        /// <summary>
        /// These start as empty lists, so code can add to them without a null check.
        /// </summary>
        public IList<string> RecipientsAddresses { get; set; } = new List<string>();
        public IList<string> ListMembers { get; set; } = new List<string>();
        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; } = new List<ExchangeRecipientModel>();
        public IList<ExchangeRecipientModel> ListAdministrators { get; set; } = new List<ExchangeRecipientModel>();

        public string ExistingRecipients { get; set; }

        public string OrganizationName { get; set; }
        public int ServerRoleId { get; set; }

        public string SubOU { get; set; }

        public string OrganizationMSOLId { get; set; }
    }
}
