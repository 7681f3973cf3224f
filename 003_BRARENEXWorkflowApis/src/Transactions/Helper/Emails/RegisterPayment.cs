using System;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    /// <summary>
    /// The two detail properties use ComplexEmailTag, so each one is bound to the template section
    /// between its start and end markers rather than to a single tag. Online and offline details
    /// are separate sections with separate marker pairs. Date is the only non-string value here, so
    /// its text in the mail depends on how the tag is rendered.
    /// </summary>
    public class RegisterPayment
    {

        /// <summary>
        /// Gets / sets  UserBalance
        /// </summary>
        [SimpleEmailTag(Name = "{{user_balance}}")]
        public string UserBalance { get; set; }
        /// <summary>
        /// Gets / sets  UserCurrency
        /// </summary>
        [SimpleEmailTag(Name = "{{user_curr}}")]
        public string UserCurrency { get; set; }

        /// <summary>
        /// Gets / sets  PaymentID
        /// </summary>
        [SimpleEmailTag(Name = "{{payment_id}}")]
        public string PaymentID { get; set; }


        /// <summary>
        /// Gets / sets  Amount
        /// </summary>
        [SimpleEmailTag(Name = "{{amount}}")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets / sets  Date
        /// </summary>
        [SimpleEmailTag(Name = "{{date}}")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets / sets  OffLinePaymentDetail
        /// </summary>
        [ComplexEmailTag(Start = "<!--offline_payment_start-->", End = "<!--offline_payment_end-->")]
        public OffLinePayment OffLinePaymentDetail { get; set; }

        /// <summary>
        /// Gets / sets  OnLinePaymentDetail
        /// </summary>
        [ComplexEmailTag(Start = "<!--online_payment_start-->", End = "<!--online_payment_end-->")]
        public OnLinePayment OnLinePaymentDetail { get; set; }


    }


    /// <summary>
    /// Values for the tags inside the online payment section of the RegisterPayment template.
    /// </summary>
    public class OnLinePayment
    {


        /// <summary>
        /// Gets / sets  CreditCardType
        /// </summary>
        [SimpleEmailTag(Name = "{{credit_card_type}}")]
        public string CreditCardType { get; set; }
        /// <summary>
        /// Gets / sets  CreditCardNo
        /// </summary>
        [SimpleEmailTag(Name = "{{credit_card_no}}")]
        public string CreditCardNo { get; set; }
        /// <summary>
        /// Gets / sets  TransactionKey
        /// </summary>
        [SimpleEmailTag(Name = "{{transaction_key}}")]
        public string TransactionKey { get; set; }


    }


    /// <summary>
    /// Values for the tags inside the offline payment section, such as cheque and bank details.
    /// </summary>
    public class OffLinePayment
    {
        /// <summary>
        /// Gets / sets  ChequeNo
        /// </summary>
        [SimpleEmailTag(Name = "{{cheque_no}}")]
        public string ChequeNo { get; set; }
        /// <summary>
        /// Gets / sets  BankName
        /// </summary>
        [SimpleEmailTag(Name = "{{bank_name}}")]
        public string BankName { get; set; }
        /// <summary>
        /// Gets / sets  AccountNo
        /// </summary>
        [SimpleEmailTag(Name = "{{account_no}}")]
        public string AccountNo { get; set; }
        /// <summary>
        /// Gets / sets  RoutingNo  
        /// </summary>
        [SimpleEmailTag(Name = "{{routing_no}}")]
        public string RoutingNo { get; set; }
    }

}
