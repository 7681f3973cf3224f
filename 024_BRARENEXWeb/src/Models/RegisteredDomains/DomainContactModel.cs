/*
 * Flat contact record for a domain: name, organization, postal address, phone, fax and email, plus
 * the domain name and registration id it belongs to. Every member is a plain settable string or
 * int with no validation or defaults, so strings start null.
 */
namespace BRARENEX.Web.Models.RegisteredDomains
{
    public class DomainContactModel : Shared.TemplateModel
    {
        public string Address1
        {
            get; set;
        }

        public string Address2
        {
            get; set;
        }

        public string City
        {
            get; set;
        }

        /// <summary>
        /// ContactType is a free string; nothing in this class limits its values.
        /// </summary>
        public string ContactType
        {
            get; set;
        }

        public string Country
        {
            get; set;
        }

        public string CountryAbbrevation 
        {
            get; set;
        }

        public string EmailAddress
        {
            get; set;
        }

        public string Fax
        {
            get; set;
        }

        public string FName
        {
            get; set;
        }

        public string LName
        {
            get; set;
        }

        public string Organization
        {
            get; set;
        }

        public string Phone
        {
            get; set;
        }

        public string PhoneExt
        {
            get; set;
        }

        public string PostalCode
        {
            get; set;
        }

        /// <summary>
        /// Four state-related strings (StateProvince, NewState, State, ExistingState) sit side by
        /// side; the class neither relates nor syncs them, so each must be set on its own.
        /// </summary>
        public string StateProvince
        {
            get; set;
        }

        public string NewState
        {
            get; set;
        }

        public string State
        {
            get; set;
        }

        public string DomainName
        {
            get; set;
        }

        /// <summary>
        /// Defaults to 0 when not set, which this class cannot tell apart from an explicit 0.
        /// </summary>
        public int RegistrationId
        {
            get; set;
        }

        public string ExistingState
        {
            get; set;
        }
    }
}
