/*
 * Holds one page of distribution lists with the total record count, which together with the
 * inherited PaginationModel settings supports paging.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangeDistributionListsModel: PaginationModel
    {

        public IList<ExchangeDistributionListModel> DistributionList { get; set; }

        public int TotalRecords { get; set; }


        public int OrganizationId { get; set; }



    }
}
