using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeQueueSearchModel : PaginationModel
    {
        /// <summary>
        /// Only name, organization and owner are search filters; paging comes from PaginationModel.
        /// </summary>
        public string ResponseQueueName { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
    }
}
