namespace BRARENEX.Web.Models.RegisteredDomains
{
    #region Using

    using BRARENEX.Web.Models.Shared;

    #endregion

    /// <summary>
    /// Filters for a paged domain list; paging comes from PaginationModel.
    /// </summary>
    public class RegisteredDomainSearchModel : PaginationModel
    {
        #region Properties

        public int UserId { get; set; }

        public int DomainRegId { get; set; }

        public string DomainName { get; set; }

        #endregion
    }
}
