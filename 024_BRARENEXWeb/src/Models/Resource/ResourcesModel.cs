using System.Collections.Generic;

namespace BRARENEX.Web.Models.Resource
{
    public class ResourcesModel : Shared.PaginationModel
    {
        /// <summary>
        /// Holds one page of rows, while TotalRecords counts all matching records for the paging.
        /// </summary>
        public IList<ResourceModel> Resources { get; set; }
        public int TotalRecords { get; set; }

        /// <summary>
        /// Whether the resources are active on the server they are listed for.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
