/*
 * Holds a new user's login name, password and customer contact details, each tagged with the
 * template token it fills.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using BRARENEX.Workflow.Apis.Attributes;

    public class AddUser
    {
        [SimpleEmailTag(Name = "{{login_name}}")]
        public string LoginName { get; set; }

        [SimpleEmailTag(Name = "{{login_password}}")]
        public string Password { get; set; }

        [SimpleEmailTag(Name = "{{customer_name}}")]
        public string CustomerName { get; set; }

        /// <summary>
        /// Address is a single string, so any multi-line layout must be built before it is set.
        /// </summary>
        [SimpleEmailTag(Name = "{{customer_address}}")]
        public string Address { get; set; }

        [SimpleEmailTag(Name = "{{email_address}}")]
        public string EmailAddress { get; set; }

        [SimpleEmailTag(Name = "{{customer_phone}}")]
        public string Phone { get; set; }
    }
}
