/*
 * Holds search criteria for response queues (name, organization, owner) plus the grid request,
 * with paging settings inherited from PaginationModel.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeQueueSearchModel : PaginationModel
    {
        public string ResponseQueueName { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }

        /// <summary>
        /// The name searched for, and the grid's request.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Starts as a new instance, so it is non-null unless reassigned.
        /// </summary>
        public BRARENEX.Web.Models.Shared.DataTableObjectModel DataTableObjectModel { get; set; } = new BRARENEX.Web.Models.Shared.DataTableObjectModel();
    }
}
