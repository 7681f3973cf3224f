/*
 * Holds values for a due-amount alert: the amount owed, the user's balance and currency, and the
 * due date.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using BRARENEX.Workflow.Apis.Attributes;

    public class AmountDueAlert
    {
        [SimpleEmailTag(Name = "{{due_amount}}")]
        public string DueAmount { get; set; }

        [SimpleEmailTag(Name = "{{user_balance}}")]
        public string UserBalance { get; set; }

        [SimpleEmailTag(Name = "{{user_curr}}")]
        public string UserCurrency { get; set; }

        /// <summary>
        /// DueDate is a string, unlike the DateTime dates in the add-on models.
        /// </summary>
        [SimpleEmailTag(Name = "{{due_date}}")]
        public string DueDate { get; set; }
    }
}
