using System;
using BRARENEX.Web.Common.Enums;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.Office365
{
    /// <summary>
    /// One subscription of an Office 365 organization as the back end keeps it (its
    /// SubscriptionDto), with the names the subscription pages use for its id, name, date and status.
    /// </summary>
    public class Office365SubscriptionsModel
    {
        public int O365SubscriptionId { get; set; }

        public int OrganizationId { get; set; }

        public int ResourceId { get; set; }

        public int Quantity { get; set; }

        public int ConsumedQuantity { get; set; }

        public string ResourceName { get; set; }

        public bool IsActive { get; set; }

        public DateTime DateAdded { get; set; }

        [JsonIgnore]
        public string OrganizationName { get; set; }

        [JsonIgnore]
        public int SubscriptionId { get => O365SubscriptionId; set => O365SubscriptionId = value; }

        [JsonIgnore]
        public string Name => ResourceName ?? string.Empty;

        [JsonIgnore]
        public string DisplayName => ResourceName ?? string.Empty;

        [JsonIgnore]
        public DateTime CreatedOn => DateAdded;

        [JsonIgnore]
        public Status Status { get => IsActive ? Status.Active : Status.InActive; set => IsActive = value == Status.Active; }
    }

    /// <summary>
    /// A subscription row of the list with its usage details.
    /// </summary>
    public class Office365SubscriptionModel
    {
        public Office365SubscriptionsModel SubscriptionInfo { get; set; }

        public int SubscriptionId { get; set; }

        public System.Collections.Generic.List<SubscriptionModel> AzureInfos { get; set; }
    }
}
