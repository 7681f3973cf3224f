/*
 * Search filters for response groups with inherited paging; unset ids default to zero.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeGroupSearchModel : PaginationModel
    {
        public string ResponseGroupName { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
    }
}
