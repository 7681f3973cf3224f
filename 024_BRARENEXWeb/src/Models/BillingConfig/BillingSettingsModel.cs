/*
 * Carries a set of billing settings and, in the properties prefixed Owner, a matching set for the
 * owner, so a view can show both side by side. The class only holds values; it computes nothing
 * and checks no ranges.
 */
using BRARENEX.Web.Models.Shared;
using System;
using System.Web;
using System.Web.Mvc;

using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.BillingConfig
{
    public class BillingSettingsModel : TemplateModel
    {
        public bool BillingEnabled
        {
            get;
            set;
        }
        /// <summary>
        /// DecimalPrecision is an Int16, so a value bound from a form must fit in -32768 to 32767.
        /// </summary>
        public Int16 DecimalPrecision
        {
            get;
            set;
        }
        public string CurrencySymbol
        {
            get;
            set;
        }
        public string CurrencyCode
        {
            get;
            set;
        }
        public string CurrencyName
        {
            get;
            set;
        }
        public string BillingStatus
        {
            get;
            set;
        }
        /// <summary>
        /// The Owner properties mirror the ones above. Nothing ties them together, so each pair
        /// must be set on its own.
        /// </summary>
        public bool OwnerBillingEnabled
        {
            get;
            set;
        }
        public Int16 OwnerDecimalPrecision
        {
            get;
            set;
        }
        public string OwnerCurrencySymbol
        {
            get;
            set;
        }
        public string OwnerCurrencyCode
        {
            get;
            set;
        }
        /// <summary>
        /// 0 is for the Fixed Cost/Unit, 1 is for the Percentage of selling price and 2 is for the
        /// Percentage of purchase price.
        /// </summary>
        public int BillingScale
        {
            get;
            set;
        }
        /// <summary>
        /// Owner counterpart of BillingScale.
        /// </summary>
        public int OwnerBillingScale
        {
            get;
            set;
        }
    }
}
