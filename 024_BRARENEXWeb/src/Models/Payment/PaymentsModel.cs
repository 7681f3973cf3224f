using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Payment
{
    /// <summary>
    ///Model for payments history
    /// </summary>
    public class PaymentsModel : PaginationModel
    {
        #region Constructors

        /// <summary>
        ///Initialize new payment model
        /// </summary>
        public PaymentsModel() { }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///Gets and sets user id
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        ///Gets and sets transaction history flags
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        ///Gets and sets transaction history payment types
        /// </summary>
        public string PaymentType { get; set; }

        /// <summary>
        ///Gets and sets transaction to date
        /// </summary>
        public DateTime? ToDate { get; set; }

        /// <summary>
        ///Gets and sets transaction from date
        /// </summary>
        public DateTime? FromDate { get; set; }

        /// <summary>
        ///Gets and sets payments
        /// </summary>
        public IList<PaymentModel> Payments { get; set; }

        /// <summary>
        ///Gets and sets total records
        /// </summary>
        public int TotalRecords { get; set; }

        #endregion Properties
    }
}
