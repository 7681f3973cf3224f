/*
 * Search input holding only an organization id, with no base class.
 */
namespace BRARENEX.Web.Models.Exchange
{
    public class Office365PfMailboxSearchModel
    {
        public int OrganizationId { get; set; }
    }
}
