/*
 * Holds one page of endpoint models together with a total count. TotalRecords is set separately
 * from EndpointList, and nothing here keeps it equal to the list's count, so it can describe more
 * records than the page holds.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.ExchangeHybrid
{
    public class ExchangeEndpointListsModel : PaginationModel
    {
        private IList<ExchangeEndpointsModel> endpoints;
        private int totalNumberOfItem;

        public IList<ExchangeEndpointsModel> EndpointList
        {
            get => this.endpoints;

            set
            {
                this.endpoints = value;
            }
        }

        public int TotalRecords
        {
            get => this.totalNumberOfItem;

            set
            {
                this.totalNumberOfItem = value;
            }
        }
    }
}
