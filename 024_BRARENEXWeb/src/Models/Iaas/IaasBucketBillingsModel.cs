using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Iaas
{
    /// <summary>
    /// Page of billing rows. TotalRecords counts every matching record rather than only this page,
    /// so the pager can work out the number of pages.
    /// </summary>
    public class IaasBucketBillingsModel : PaginationModel
    {
        /// <summary>
        /// Iaas Bucket Billing.
        /// </summary>
        public IList<IaasBucketBillingModel> IaasBucketBilling
        {
            get;
            set;
        }
        /// <summary>
        /// total number of records, used for paging.
        /// </summary>
        public int TotalRecords
        {
            get;
            set;
        }
    }
}
