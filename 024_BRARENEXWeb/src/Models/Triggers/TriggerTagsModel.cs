/*
 * Pairs TriggerTagModel items in TriggersTags with TotalRecords over PaginationModel; TriggersTags
 * stays null until assigned, since the constructor sets nothing.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Triggers
{
    public class TriggerTagsModel : PaginationModel
    {

        public TriggerTagsModel() { }
        public IList<TriggerTagModel> TriggersTags { get; set; }
        public int TotalRecords { get; set; }
    }
}
