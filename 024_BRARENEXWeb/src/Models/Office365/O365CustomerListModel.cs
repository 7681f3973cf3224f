/*
 * Carries one page of Office 365 customer rows for a list view, along with the status fields it
 * inherits from StatusModel.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
namespace BRARENEX.Web.Models.Office365
{
    public class O365CustomerListModel : Shared.StatusModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public O365CustomerListModel()
        {
        }

        public IList<O365CustomerModel> Organizations
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// Count across all pages, so it can exceed Organizations.Count; nothing here keeps the two
        /// in step.
        /// </summary>
        public int TotalRecords
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }
    }
}
