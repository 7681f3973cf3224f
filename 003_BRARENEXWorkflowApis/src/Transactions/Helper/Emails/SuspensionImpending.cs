/*
 * Holds four string values, each tied by attribute to one placeholder, with no nested sections;
 * DueDate is a string, unlike the DateTime dates elsewhere in these classes.
 */
using BRARENEX.Workflow.Apis.Attributes;
using System;
using System.Web;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class SuspensionImpending
    {
        [SimpleEmailTag(Name = "{{amount_due}}")]
        public String AmountDue { get; set; }

        [SimpleEmailTag(Name = "{{user_balance}}")]
        public String UserBalance { get; set; }

        [SimpleEmailTag(Name = "{{user_curr}}")]
        public String UserCurrency { get; set; }

        [SimpleEmailTag(Name = "{{due_date}}")]
        public String DueDate { get; set; }
    }
}
