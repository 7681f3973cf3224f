/*
 * Adds a single TriggerEntityId value to the PaginationModel members, with the same shape as
 * TriggerSearchModel.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Triggers
{
    public class TriggerTagsSearchModel : PaginationModel
    {

        public TriggerTagsSearchModel() { }
        public int TriggerEntityId { get; set; }
    }
}
