/*
 * Pairs a page of TriggerActionModel items with TotalRecords, taking paging members from
 * PaginationModel; the constructor leaves TriggerActions null until assigned.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Triggers
{
    public class TriggerActionsModel : PaginationModel
    {

        public TriggerActionsModel() { }
        public IList<TriggerActionModel> TriggerActions { get; set; }
        public int TotalRecords { get; set; }
    }
}
