using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;
using static BRARENEX.Web.Common.Localizer;
namespace BRARENEX.Web.Models.Office365
{
    /// <summary>
    /// Search criteria for subscriptions, narrowed by owner and organization. Unset ids stay at
    /// zero, the int default.
    /// </summary>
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

        /// <summary>
        /// Free-form string with no validation here.
        /// </summary>
        public string Flag
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }
    }
}
