/*
 * Pairs a list of TriggerModel items with TotalRecords over PaginationModel; callers set both,
 * since neither is derived from the other.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Triggers
{
    public class TriggersModel : PaginationModel
    {

        public TriggersModel() { }
        public IList<TriggerModel> Triggers { get; set; }
        public int TotalRecords { get; set; }
    }
}
