/*
 * Carries the values of one payment gateway transaction as a BusinessBaseObject: ids, two decimal
 * amounts, request and response text, and audit values. Every property passes its value straight
 * to and from a private field with no checks. Three ids use int? so that their default, null,
 * stays apart from a real zero, while the other ids and IsDeleted default to 0. MapData returns
 * true without reading its row, so a caller fills an instance only through the setters.
 */
#region Using Directives

using System.Data;
using BRARENEX.DAL.Core.Base;

#endregion Using Directives

namespace BRARENEX.DAL.Entities
{
    public class GatewayTransactions : BusinessBaseObject
    {
        #region Internal Members

        int gatewayTransactionId = 0;
        public int GatewayTransactionId
        {
            get { return gatewayTransactionId; }
            set { gatewayTransactionId = value; }
        }
        /// <summary>
        /// Null by default; unlike UserId, an unset value here reads back as null rather than 0.
        /// </summary>
        int? billingProfileId = null;
        public int? BillingProfileId
        {
            get { return billingProfileId; }
            set { billingProfileId = value; }
        }
        int userId = 0;
        public int UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        int paymentGatewayID = 0;
        public int PaymentGatewayID
        {
            get { return paymentGatewayID; }
            set { paymentGatewayID = value; }
        }
        /// <summary>
        /// AmountToPay and GatewayAmount are stored separately, and the class never compares or
        /// rounds them, so any two values may sit side by side.
        /// </summary>
        decimal amountToPay = 0.0M;
        public decimal AmountToPay
        {
            get { return amountToPay; }
            set { amountToPay = value; }
        }
        decimal gatewayAmount = 0.0M;
        public decimal GatewayAmount
        {
            get { return gatewayAmount; }
            set { gatewayAmount = value; }
        }
        string description = "";
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        int? creditCardTypeId = null;
        public int? CreditCardTypeId
        {
            get { return creditCardTypeId; }
            set { creditCardTypeId = value; }
        }
        string itemName = "";
        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }
        int statusId = 0;
        public int StatusId
        {
            get { return statusId; }
            set { statusId = value; }
        }
        string transactionKey = "";
        public string TransactionKey
        {
            get { return transactionKey; }
            set { transactionKey = value; }
        }
        string requestXML = "";
        public string RequestXML
        {
            get { return requestXML; }
            set { requestXML = value; }
        }
        string responseXML = "";
        public string ResponseXML
        {
            get { return responseXML; }
            set { responseXML = value; }
        }
        /// <summary>
        /// An int rather than a bool, so any integer is accepted; the class gives no meaning to
        /// values other than its default of 0.
        /// </summary>
        int isDeleted = 0;
        public int IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; }
        }
        int addedBy = 0;
        public int AddedBy
        {
            get { return addedBy; }
            set { addedBy = value; }
        }
        int? modifiedBy = null;
        public int? ModifiedBy
        {
            get { return modifiedBy; }
            set { modifiedBy = value; }
        }
        /// <summary>
        /// When the request was sent.
        /// </summary>
        public System.DateTime DateAdded { get; set; }

        #endregion Internal Members
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public GatewayTransactions() { }


        #endregion Constructors
        /// <summary>
        /// Returns true for every row, null included, and leaves all properties unchanged, so
        /// DateAdded stays at default(DateTime) unless a caller sets it.
        /// </summary>
        public override bool MapData(System.Data.DataRow row) { return true; }
    }
}
