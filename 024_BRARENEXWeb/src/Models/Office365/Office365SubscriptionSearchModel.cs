/*
 * Holds the filters, sorting and results for a paged list of one organization's Office 365
 * subscriptions. The raw Subscriptions from the back end and the shaped Office365Subscriptions
 * rows sit side by side. Keyword, SortColumn and SortOrder describe how the second list is derived
 * from the first.
 */
using BRARENEX.Web.Common.Enums;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;
using static BRARENEX.Web.Common.Localizer;
namespace BRARENEX.Web.Models.Office365
{
    public class Office365SubscriptionSearchModel : PaginationModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Office365SubscriptionSearchModel()
        {
        }

        public int OwnerId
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

        public string Flag
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// The organization's subscriptions as the back end lists them.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Office365SubscriptionsModel> Subscriptions { get; set; }

        /// <summary>
        /// The rows shown: the subscriptions matching Keyword with their usage details, sorted.
        /// </summary>
        public System.Collections.Generic.List<Office365SubscriptionModel> Office365Subscriptions { get; set; }

        public string Keyword { get; set; }

        public SortColumn SortColumn { get; set; }

        /// <summary>
        /// Hides the SortOrder inherited from PaginationModel. Code that reads the object through a
        /// PaginationModel reference sees the base member, so setting one does not set the other.
        /// </summary>
        public new SortOrder SortOrder { get; set; }

        /// <summary>
        /// Plain int with no validation; it reads as 0 when the request does not supply it.
        /// </summary>
        public int CloudId { get; set; }
    }
}
