/*
 * Holds search filters for public folder lookups (organization, folder name, email, display name,
 * user) on top of shared paging fields.
 */
namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangePublicFolderSearchModel : Shared.PaginationModel
    {
        public int OrganizationId { get; set; }
        public string PFName { get; set; }
        public string EmailID { get; set; }
        public string DisplayName { get; set; }
        public string OrganizationMSOLId { get; set; }
        public int UserId { get; set; }
    }
}
