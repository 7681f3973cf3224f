/*
 * Pairs a page of TriggerEntityModel items with TotalRecords; nothing here keeps TotalRecords
 * equal to TriggerEntities.Count, so callers set both.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Triggers
{
    public class TriggerEntitiesModel : PaginationModel
    {

        public TriggerEntitiesModel() { }
        public IList<TriggerEntityModel> TriggerEntities { get; set; }
        public int TotalRecords { get; set; }
    }
}
