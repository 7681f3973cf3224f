/*
 * Holds the filters for a paged search over Office 365 organizations: an owner id, a flag string
 * and a system name, added to the paging state inherited from PaginationModel. None of them is
 * validated, so an unset OwnerId reads as 0 and the strings as null.
 */
using System.Runtime.CompilerServices;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using static BRARENEX.Web.Common.Localizer;
namespace BRARENEX.Web.Models.Office365
{
    public class Office365OrganizationSearchModel : PaginationModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Office365OrganizationSearchModel()
        {
        }

        public int OwnerId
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

        public string SystemName
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }
    }
}
