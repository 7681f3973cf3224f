using BRARENEX.Web.Models.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Iaas
{
    /// <summary>
    /// Filter criteria for bucket billings plus paging. Dates are strings and are not parsed here,
    /// so how a format is read depends on the code that uses these values.
    /// </summary>
    public class IaasBucketBillingSearchModel : PaginationModel
    {
        /// <summary>
        /// OwnerId.
        /// </summary>
        public int OwnerId
        {
            // 0 if not bound; whether 0 means every owner depends on the code that reads it.
            get;
            set;
        }
        /// <summary>
        /// From Date.
        /// </summary>
        public string BillingStartDate
        {
            get;
            set;
        }
        /// <summary>
        /// To Date.
        /// </summary>
        public string BillingEndDate
        {
            get;
            set;
        }
        /// <summary>
        /// ItemName String.
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }
        /// <summary>
        /// User Name string.
        /// </summary>
        public string UserName
        {
            get;
            set;
        }
        /// <summary>
        /// Owner Name String.
        /// </summary>
        public string OwnerName
        {
            get;
            set;
        }
        /// <summary>
        /// Flag D-Deleted.
        /// </summary>
        /// <summary>
        /// The cloud user (or users) whose rows are asked for.
        /// </summary>
        public string CloudUsernames { get; set; }
        public string VmName { get; set; }
        public string TotalPrice { get; set; }
        public string Flag
        {
            // Same flag convention as IaasBucketBillingModel, where "D" marks deleted.
            get;
            set;
        }
    }
}
