using System;
using System.Linq;
using BRARENEX.Web.Models.Exchange;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The organization's public folders for the list, and the check of an address given to a folder.
    /// </summary>
    public partial class ExchangePublicFolderController
    {
        #region Helpers

        /// <summary>
        /// The page of the organization's public folders the search asks for (ViewBag.PublicFolders); a
        /// failed search is the list's message.
        /// </summary>
        private void PrepareListViewModel(ExchangePublicFolderSearchModel publicFolderSearch)
        {
            var publicFolders = _exchangePublicFolderServiceClient.GetAllPublicFolders(publicFolderSearch)
                ?? new ExchangePublicFoldersModel { PFList = new System.Collections.Generic.List<ExchangePublicFolderModel>() };
            publicFolderSearch.IsSuccess = publicFolders.IsSuccess;
            publicFolderSearch.ErrorDesc = publicFolders.ErrorDesc;
            ViewBag.PublicFolders = publicFolders;
        }

        /// <summary>
        /// Whether the address may be given to a public folder of the request's organization: 1 when it
        /// may, 0 when a folder of the organization has it already, -1 when its domain is none of the
        /// organization's mail domains.
        /// </summary>
        private int ValidateEmailAdress(string emailAddress, string organizationMSOLId)
        {
            var parts = emailAddress.Trim().Split('@');
            if (parts.Length != 2 || parts[1].Length == 0)
            {
                return -1;
            }

            var domains = _exgMailDomainServiceClient.GetAllExchangeMailDomains(new ExchangeMailDomainSearchModel { OrganizationId = CurrentOrganizationId, MailDomain = parts[1], CurrentPage = 1, PageSize = 10 });
            if (domains?.ExchangeMailDomains == null || !domains.ExchangeMailDomains.Any(d => string.Equals(d.MailDomain, parts[1], StringComparison.OrdinalIgnoreCase)))
            {
                return -1;
            }

            var publicFolders = _exchangePublicFolderServiceClient.GetAllPublicFolders(new ExchangePublicFolderSearchModel { OrganizationId = CurrentOrganizationId, OrganizationMSOLId = organizationMSOLId, PageSize = int.MaxValue });
            var held = publicFolders?.PFList ?? new System.Collections.Generic.List<ExchangePublicFolderModel>();
            return held.Any(f => string.Equals(f.EmailID, emailAddress.Trim(), StringComparison.OrdinalIgnoreCase)) ? 0 : 1;
        }

        #endregion
    }
}
