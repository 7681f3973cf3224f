/*
 * Carries one page of SubscriptionModel rows for an organization, with the paging state inherited
 * from PaginationModel. It also holds a billing cycle type and the subscription being added or
 * edited. All members are plain settable values.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.Office365
{
    public class SubscriptionsModel : PaginationModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SubscriptionsModel()
        {
        }

        public IList<SubscriptionModel> Subscriptions
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public string BillingCycleType
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// Count across all pages, which can differ from Subscriptions.Count on the current page.
        /// </summary>
        public int TotalRecords
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public int OrganizationId
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// The subscription the page adds or edits.
        /// </summary>
        public Office365SubscriptionsModel SubscriptionInfo { get; set; }

        /// <summary>
        /// Not linked to SubscriptionInfo, so it can name a different subscription than that object
        /// holds.
        /// </summary>
        public int SubscriptionId { get; set; }
    }
}
