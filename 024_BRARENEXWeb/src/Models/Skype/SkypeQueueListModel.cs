/*
 * Carries a list of response queues and a record count for display, with paging settings inherited
 * from PaginationModel.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeQueueListModel : PaginationModel
    {
        public IList<SkypeQueueModel> SkypeQueues { get; set; }
        public int TotalRecords { get; set; }
    }
}
