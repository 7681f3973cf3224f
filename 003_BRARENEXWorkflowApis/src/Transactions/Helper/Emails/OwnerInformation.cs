/*
 * Carries the owner's contact and address details as strings, each tagged with an owner_ prefixed
 * double-brace SimpleEmailTag name. It mirrors the customer_ set but has no display name, login,
 * date or panel fields.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class OwnerInformation
    {
        [SimpleEmailTag(Name = "{{owner_email}}")]
        public string OwnerEmailAddress { get; set; }

        [SimpleEmailTag(Name = "{{owner_company}}")]
        public string OwnerCompanyName { get; set; }

        [SimpleEmailTag(Name = "{{owner_address}}")]
        public string OwnerAddress { get; set; }

        [SimpleEmailTag(Name = "{{owner_phone}}")]
        public string OwnerPhoneNumber { get; set; }

        /// <summary>
        /// OwnerNin is tagged {{owner_nationalidentificationno}}, the same naming as the customer's
        /// field of this kind.
        /// </summary>
        [SimpleEmailTag(Name = "{{owner_nationalidentificationno}}")]
        public string OwnerNin { get; set; }

        [SimpleEmailTag(Name = "{{owner_country}}")]
        public string OwnerCountry { get; set; }

        [SimpleEmailTag(Name = "{{owner_city}}")]
        public string OwnerCity { get; set; }

        [SimpleEmailTag(Name = "{{owner_state}}")]
        public string OwnerState { get; set; }

        [SimpleEmailTag(Name = "{{owner_zip}}")]
        public string OwnerZip { get; set; }

        /// <summary>
        /// Every property defaults to null, so each owner token has no value unless the caller
        /// fills it in.
        /// </summary>
        [SimpleEmailTag(Name = "{{owner_fax}}")]
        public string OwnerFax { get; set; }


    }
}
