/*
 * Holds one page of public folder models with a total record count and the organization's name.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangePublicFoldersModel : Shared.PaginationModel
    {
        public IList<ExchangePublicFolderModel> PFList { get; set; }
        public int TotalRecords { get; set; }
        public string OrganizationName { get; set; }
    }
}
