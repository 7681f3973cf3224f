/*
 * Gathers a customer's account, contact and address details, plus the date, time, year and a panel
 * link, as strings tagged with double-brace SimpleEmailTag names. Tag names often differ from
 * property names, so any lookup has to go by the attribute's Name and not by the property name.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class CustomerInformation
    {
        /// <summary>
        /// The token is {{customer_name}} even though the property is CustomerDisplayName; template
        /// text must use the token.
        /// </summary>
        [SimpleEmailTag(Name = "{{customer_name}}")]
        public string CustomerDisplayName { get; set; }

        [SimpleEmailTag(Name = "{{customer_username}}")]
        public string CustomerLoginName { get; set; }

        [SimpleEmailTag(Name = "{{customer_password}}")]
        public string CustomerLoginPassword { get; set; }

        [SimpleEmailTag(Name = "{{customer_email}}")]
        public string CustomerEmailAddress { get; set; }

        [SimpleEmailTag(Name = "{{customer_address}}")]
        public string CustomerAddress { get; set; }

        [SimpleEmailTag(Name = "{{customer_phone}}")]
        public string CustomerPhoneNumber { get; set; }

        [SimpleEmailTag(Name = "{{customer_company}}")]
        public string CustomerCompanyName { get; set; }

        [SimpleEmailTag(Name = "{{customer_fax}}")]
        public string CustomerFax { get; set; }

        /// <summary>
        /// Tagged {{customer_nationalidentificationno}}; the token is spelled out in full while the
        /// property name is short.
        /// </summary>
        [SimpleEmailTag(Name = "{{customer_nationalidentificationno}}")]
        public string CustomerNin { get; set; }

        [SimpleEmailTag(Name = "{{customer_country}}")]
        public string CustomerCountry { get; set; }

        [SimpleEmailTag(Name = "{{customer_city}}")]
        public string CustomerCity { get; set; }

        [SimpleEmailTag(Name = "{{customer_state}}")]
        public string CustomerState { get; set; }

        [SimpleEmailTag(Name = "{{customer_zip}}")]
        public string CustomerZip { get; set; }

        /// <summary>
        /// Date, Time and Year carry current_ tokens, but nothing here computes them; the caller
        /// must set them or they stay null.
        /// </summary>
        [SimpleEmailTag(Name = "{{current_date}}")]
        public string Date { get; set; }

        [SimpleEmailTag(Name = "{{current_time}}")]
        public string Time { get; set; }

        [SimpleEmailTag(Name = "{{current_year}}")]
        public string Year { get; set; }

        /// <summary>
        /// The token is {{controlpanel_access}}, which differs from the property name, so template
        /// text must match it exactly.
        /// </summary>
        [SimpleEmailTag(Name = "{{controlpanel_access}}")]
        public string PanelUrl { get; set; }
    }
}
