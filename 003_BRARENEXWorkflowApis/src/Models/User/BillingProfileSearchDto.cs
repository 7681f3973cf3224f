/*
 * Carries the filters for listing billing profiles by user name, user id or card type, on top of
 * the paging values inherited from PaginationDto.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class BillingProfileSearchDto : PaginationDto
    {
        public string UserName { get; set; }
        public string defaultOnly { get; set; }
        public int CreditCardTypeId { get; set; }
        public int UserId { get; set; }
        public bool IncludeUsersProfile { get; set; }
    }
}
