/*
 * Holds one invoice row for a listing, storing amounts as decimals and turning the net amount into
 * display text on each read. The net amount goes through StringHelper.ConvertFromUSDCents with one
 * of three cultures: the application's current web culture, UserSetting's or OwnerSetting's. The
 * three dashboard and report flags start as true.
 */
using System;
using System.ComponentModel;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Invoice
{
    public class InvoiceListModel : TemplateModel
    {
        public int UserId { get; set; }
        /// <summary>
        /// Nullable, so InvoiceIdString gives an empty string when no id is set; an id of 42 gives
        /// "42".
        /// </summary>
        public int? InvoiceId { get; set; }


        [DisplayName("Plan name")]
        public string PlanName { get; set; }

        [DisplayName("Purchased on")]
        public DateTime? DateAdded { get; set; }

        public decimal NetTotalAmount { get; set; }
        public decimal TotalAmount { get; set; }

        public int InvoiceStatusId { get; set; }

        public string InvoiceStatus { get; set; }
        public string Description { get; set; }
        public string InvoiceType { get; set; }



        /// <summary>
        /// Each flag is on unless the caller sets it to false.
        /// </summary>
        public bool BillingDashboardFlag { get; set; } = true;
        public bool VendorDashboardFlag { get; set; } = true;

        public bool CustomerReportFlag { get; set; } = true;
        public string InvoiceIdString
        {
            get { return InvoiceId + ""; }
        }
        /// <summary>
        /// Read-only alias that returns UserId unchanged.
        /// </summary>
        public int InvoiceUserId
        {
            get { return UserId; }
        }

        /// <summary>
        /// All three currency properties format NetTotalAmount and differ only in the culture they
        /// pass; TotalAmount is never formatted here.
        /// </summary>
        public string NetTotalAmountWithCurrency
        {
            get
            {
                return StringHelper.ConvertFromUSDCents(NetTotalAmount, ApplicationSetting.CurrentWebCulture);
            }
        }
        public string NetTotalAmountUserCurrency
        {
            get
            {
                // The culture is read at every get, so a changed user setting shows up on the next
                // read.
                var culture=             UserSetting.Culture;
                
                  return StringHelper.ConvertFromUSDCents(NetTotalAmount, culture);
            }
        }
        public string NetTotalAmountOwnerCurrency
        {
            get
            {
                var culture = OwnerSetting.Culture;

                return StringHelper.ConvertFromUSDCents(NetTotalAmount, culture);
            }
        }

        public string UserName { get; set; }
    }
}
