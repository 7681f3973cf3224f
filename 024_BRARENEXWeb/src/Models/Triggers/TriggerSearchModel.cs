/*
 * Adds a single TriggerEntityId value to the members inherited from PaginationModel.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;


namespace BRARENEX.Web.Models.Triggers
{
    public class TriggerSearchModel : PaginationModel
    {

        public TriggerSearchModel() { }
        public int TriggerEntityId { get; set; }
    }
}
