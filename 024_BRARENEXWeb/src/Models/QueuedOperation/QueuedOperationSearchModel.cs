/*
 * Search criteria that add a required queuer id to the shared pagination fields.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.QueuedOperation
{
    public class QueuedOperationSearchModel : PaginationModel
    {
        [Required]
        public int QueuedBy { get; set; }
    }
}
