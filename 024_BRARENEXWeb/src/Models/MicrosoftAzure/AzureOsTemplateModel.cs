/*
 * Carries Azure virtual machine image choices between pages: AzureOsTemplateModel holds the
 * subscription, tenant, login, location and the chosen publisher, offer and Skuz values, while the
 * two details models add option lists to a status result.
 */
using System;
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.MicrosoftAzure
{
    public class AzureOsTemplateModel
    {
        /// <summary>
        /// An int that defaults to 0 when the request does not set it.
        /// </summary>
        public int ServerRoleId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SubscriptionId { get; set; }
        public string Location { get; set; }
        public string Publisher { get; set; }
        public string Offer { get; set; }
        public string Skuz { get; set; }
        public string Action { get; set; }
        public string TenantId { get; set; }

        /// <summary>
        /// The image, as Azure names it: "publisher:offer:sku" or "publisher:offer:sku:version".
        /// </summary>
        public string MachineImageReference { get; set; }
    }

    /// <summary>
    /// Each list is null until assigned, because none of them has an initializer.
    /// </summary>
    public class AzureOsTemplateDetailsModel : StatusModel
    {
        public List<string> Publishers { get; set; }
        public List<string> Offerings { get; set; }
        public List<string> Skuzs { get; set; }
        public List<string> Versions { get; set; }
        public List<string> OsTypes { get; set; }
    }

    public class AzureRegionsModel : StatusModel
    {
        public List<string> Regions { get; set; }
    }
}
