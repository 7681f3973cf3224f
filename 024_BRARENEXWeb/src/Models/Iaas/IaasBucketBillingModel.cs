using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace BRARENEX.Web.Models.Iaas
{
    /// <summary>
    /// One bucket billing row. Dates are held as strings, and the display properties below parse
    /// them on every read.
    /// </summary>
    public class IaasBucketBillingModel : TemplateModel
    {
        /// <summary>
        /// Item Price.
        /// </summary>
        public decimal ItemPrice
        {
            get;
            set;
        }
        /// <summary>
        /// Owner Id.
        /// </summary>
        public int OwnerId
        {
            get;
            set;
        }
        /// <summary>
        /// Iaas User Name.
        /// </summary>
        public String  UserName
        {
            get;
            set;
        }

        /// <summary>
        /// Iaas Item Name.
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }
        /// <summary>
        /// Iaas Item Description.
        /// </summary>
        public string ItemDescription
        {
            get;
            set;
        }
        /// <summary>
        /// Owner Name.
        /// </summary>
        public string OwnerName
        {
            get;
            set;
        }
        /// <summary>
        /// Flag D-Deleted.
        /// </summary>
        public string Flag
        {
            get;
            set;
        }
        /// <summary>
        /// Net Item Price
        /// </summary>
        public string NetItemPriceWithCurrency
        {
            // Rounds to two decimals through double, then appends the system currency code with no
            // separator: a price of 12.345 turns into 12.35 (or 12.34, depending on double
            // rounding) followed directly by the code. double.ToString drops trailing zeros, so
            // 5.50 shows as 5.5.
            get
            { 
                Double price =Math.Round((double)ItemPrice,2);
                return price.ToString() + CommonHelpers.GetSystemCurrencyCode();
            }
        }
        /// <summary>
        /// Start Date String.
        /// </summary>
        public string StartDateString
        {
            get
            {
                // Null or empty gives an empty string; any other text that Convert.ToDateTime
                // cannot parse throws a FormatException while the property is being read.
                if (string.IsNullOrEmpty(BillingStartDate))
                {
                    return string.Empty;
                }
                // Parsing and formatting both follow the current thread culture, so a stored
                // string has to be written in that culture.
                return Convert.ToDateTime(BillingStartDate).ToShortDateString();
            }
        }
        /// <summary>
        /// End Date.
        /// </summary>
        public string EndDateString
        {
            get
            {
                if (string.IsNullOrEmpty(BillingEndDate))
                {
                    return string.Empty;
                }
                return Convert.ToDateTime(BillingEndDate).ToShortDateString();
            }
        }
        /// <summary>
        /// Start Time.
        /// </summary>
        public string StartTimeString
        {
            get
            {
                if (string.IsNullOrEmpty(BillingStartDate))
                {
                    return string.Empty;
                }
                return Convert.ToDateTime(BillingStartDate).ToShortTimeString();
            }
        }
        /// <summary>
        /// End Time.
        /// </summary>
        public string EndTimeString
        {
            get
            {
                if (string.IsNullOrEmpty(BillingEndDate))
                {
                    return string.Empty;
                }
                return Convert.ToDateTime(BillingEndDate).ToShortTimeString();
            }
        }
        /// <summary>
        /// Duration.
        /// </summary>
        public string DurationString
        {
            get
            {
                // Empty unless both ends are set.
                if (string.IsNullOrEmpty(BillingStartDate) || string.IsNullOrEmpty(BillingEndDate))
                {
                    return string.Empty;
                }
                // If the end is before the start the TimeSpan is negative. Example: 1 Jan 10:00 to
                // 2 Jan 12:30 gives "1.02:30:00".
                TimeSpan duration = Convert.ToDateTime(BillingEndDate) - Convert.ToDateTime(BillingStartDate);
                return duration.ToString();
            }
        }
        /// <summary>
        /// Billing Start Date.
        /// </summary>
        public string BillingStartDate
        {
            get;
            set;
        }
        /// <summary>
        /// Billing Start Date String.
        /// </summary>
        public string BillingStartDateString
        {
            get
            {
                // Returns the raw stored text, unparsed, unlike StartDateString.
                return BillingStartDate;
            }
        }
        /// <summary>
        /// Billing End Date.
        /// </summary>
        public string BillingEndDate
        {
            get;
            set;
        }
        /// <summary>
        /// Billing End Date String.
        /// </summary>
        public string BillingEndDateString
        {
            get
            {
                return BillingEndDate;
            }
        }
        /// <summary>
        /// The day the row is billed for (its billing start), and its price under the resource its usage type names.
        /// </summary>
        public string BillingDate => BillingStartDate;
        public string UsageType { get; set; }
        public decimal CpuPrice => PriceOf("Cpu");
        public decimal MemoryPrice => PriceOf("Memory");
        public decimal StoragePrice => PriceOf("Storage");
        public decimal SnapShotPrice => PriceOf("Snapshot");

        private decimal PriceOf(string usageType)
        {
            return string.Equals(UsageType, usageType, StringComparison.OrdinalIgnoreCase) ? ItemPrice : 0;
        }

        /// <summary>
        /// The owner's margin rate on the row's prices.
        /// </summary>
        public decimal Margin { get; set; }
    }
}
