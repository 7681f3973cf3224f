/*
 * Carries one page of response group rows plus the overall record count used for paging.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeGroupListModel : PaginationModel
    {
        public IList<SkypeGroupModel> SkypeGroups { get; set; }
        public int TotalRecords { get; set; }
    }
}
