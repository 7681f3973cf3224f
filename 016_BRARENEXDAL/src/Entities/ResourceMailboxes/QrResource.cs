using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A resource of a subscription (a mailbox's user, a group, …): its name and identity in the
    /// directory, its state, the plans assigned to it and its links to other resources (the links
    /// it is the source of).
    /// </summary>
    public class QrResource
    {
        private CSubscription _subscription;
        private List<ResourcePlan> _resourcePlans;
        private List<CResourceResource> _resourcesSource;

        [Key]
        public int ResourceId { get; set; }
        public int SubscriptionId { get; set; }
        public string ResourceName { get; set; }
        public string ResourceIdentity { get; set; }
        public XdetachResourceTypes XdetachResourceType { get; set; } = XdetachResourceTypes.CResource;
        public ResourceAccessTypes AccessType { get; set; } = ResourceAccessTypes.CN;
        public int? BalanceType { get; set; }
        public int? ResourceServiceStatus { get; set; }
        public int? AuthenticationType { get; set; }
        public bool IsBlocked { get; set; }
        public bool IsShared { get; set; }
        public bool WvdTenantAdmin { get; set; }
        public bool WvdRoleExemptUser { get; set; }
        public int MarkForDelete { get; set; }
        public DateTime CreatedTime { get; set; } = DateTime.Now;

        #region Related rows

        [NotMapped]
        public CSubscription Subscription =>
            _subscription ?? (_subscription = RelatedRows.One<CSubscription>(s => s.SubscriptionId == SubscriptionId));

        [NotMapped]
        public List<ResourcePlan> ResourcePlans =>
            _resourcePlans ?? (_resourcePlans = RelatedRows.Many<ResourcePlan>(p => p.ResourceId == ResourceId && p.MarkForDelete == 0));

        [NotMapped]
        public List<CResourceResource> CResourceResourcesSource =>
            _resourcesSource ?? (_resourcesSource = RelatedRows.Many<CResourceResource>(r => r.SourceResourceId == ResourceId && r.MarkForDelete == 0));

        #endregion
    }
}
