namespace BRARENEX.Web.Models.RegisteredDomains
{
    #region Using

    using System.Collections.Generic;

    using BRARENEX.Web.Models.Shared;

    #endregion

    public class RegisteredDomainsModel : PaginationModel
    {
        #region Properties

        public IList<RegisteredDomainModel> RegisteredDomains { get; set; }

        /// <summary>
        /// Set separately from the list, so it need not equal RegisteredDomains.Count.
        /// </summary>
        public int TotalRecords { get; set; }

        #endregion
    }
}
