/*
 * Data models for email templates. SimpleEmailTag binds a string property to a double-brace
 * placeholder, and ComplexEmailTag binds a list to a region between start and end HTML comment
 * markers. O365Activity holds one customer and action name with a flat list of subscription value
 * changes. Office365SubsRenewal nests two levels: customers inside the renewal notice, and
 * subscriptions inside each customer.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class O365Activity
    {
        [SimpleEmailTag(Name = "{{tanent_name}}")]
        public string CustomerName { get; set; }

        [SimpleEmailTag(Name = "{{action_name}}")]
        public string ActionName { get; set; }

        /// <summary>
        /// This list uses the same start and end markers as SubsRenewDetails in
        /// O365CustomerDetails.
        /// </summary>
        [ComplexEmailTag(Start = "<!--susbcription_start-->", End = "<!--susbcription_end-->")]
        public List<O365SubscriptionDetails> ItemDetail { get; set; }
    }

    public class O365SubscriptionDetails
    {
        [SimpleEmailTag(Name = "{{subscription_name}}")]
        public string SubscriptionName { get; set; }

        [SimpleEmailTag(Name = "{{subscription_prev_val}}")]
        public string OldValue { get; set; }

        [SimpleEmailTag(Name = "{{subscription_curr_val}}")]
        public string NewValue { get; set; }
    }

    public class Office365SubsRenewal
    {
        [SimpleEmailTag(Name = "{{renew_days}}")]
        public string RenewalDays { get; set; }

        [ComplexEmailTag(Start = "<!--customer_start-->", End = "<!--customer_end-->")]
        public List<O365CustomerDetails> CustomerDetails { get; set; }
    }

    public class O365CustomerDetails
    {
        [SimpleEmailTag(Name = "{{tanent_name}}")]
        public string CustomerName { get; set; }

        /// <summary>
        /// This subscription list sits inside each item of the customer_start/customer_end list of
        /// Office365SubsRenewal, which makes it a list within a list.
        /// </summary>
        [ComplexEmailTag(Start = "<!--susbcription_start-->", End = "<!--susbcription_end-->")]
        public List<SubscriptionRenewDetails> SubsRenewDetails { get; set; }
    }

    public class SubscriptionRenewDetails
    {
        [SimpleEmailTag(Name = "{{subscription_name}}")]
        public string SubscriptionName { get; set; }

        [SimpleEmailTag(Name = "{{renewal_date}}")]
        public string RenewDate { get; set; }

        /// <summary>
        /// When the subscription expires, its number of licences and the organization administrator the reminder
        /// goes to (names and address).
        /// </summary>
        public System.DateTime SubcriptionExpiry { get; set; }
        /// <summary>
        /// Quantity and the three org admin fields carry no tag attribute, so these attributes bind
        /// them to no template placeholder.
        /// </summary>
        public int Quantity { get; set; }
        public string OrgAdminFirstName { get; set; }
        public string OrgAdminLastName { get; set; }
        public string OrgAdmin { get; set; }
    }
}
