/*
 * Describes one resource property with its user, resource and owner identifiers, a quantity and
 * two flags, and inherits the paging members of PaginationModel, so a single row also carries
 * paging fields.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Plan
{
    public class ResourcePropertyModel : PaginationModel
    {
        public string UserName { get; set; }
        public int ResourcePropertyId { get; set; }
        public int UserId { get; set; }
        public string PropertyName { get; set; }
        public int ResourceId { get; set; }
        public string ResourceName { get; set; }
        public int OwnerId { get; set; }
        public int Quantity { get; set; }
        public bool UnlimitedFlag { get; set; }
        public bool IsConfigurable { get; set; }
    }
}
