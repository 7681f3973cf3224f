/*
 * Filter values for a paged custom field search, adding a field id, a user id and billing/general
 * flags to the inherited paging data.
 */
using BRARENEX.Web.Models.Shared;

#pragma warning disable 1591

namespace BRARENEX.Web.Models.CustomField
{
    public class CustomFieldSearchModel : PaginationModel
    {
        public CustomFieldSearchModel()
        {
        }
        public int CustomFieldId { get; set; }
        public int UserId { get; set; }
        public bool IsBilling { get; set; }
        public bool IsGeneral { get; set; }
    }
}
