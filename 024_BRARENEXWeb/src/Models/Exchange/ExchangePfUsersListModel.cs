/*
 * Holds one page of public-folder users, with paging members inherited from PaginationModel.
 */
namespace BRARENEX.Web.Models.Exchange
{
    using BRARENEX.Web.Models.Shared;
    using System.Collections.Generic;

    public class ExchangePfUsersListModel : PaginationModel
    {
        #region Public Properties
        /// <summary>
        /// TotalCount is a string rather than a number, so callers format or parse it themselves.
        /// </summary>
        public string TotalCount { get; set; }
        public int PublicFolderId { get; set; }
        public string OrganizationMSOLId { get; set; }
        public List<ExchangePfUserModel> PFUsersList { get; set; }
        #endregion
    }
}
