/*
 * Holds a request to import several mail domain names at once onto one server, with one owner
 * choice that applies to the whole list.
 */
using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Models.MailDomain
{
    public class ImportMailDomainModel : Shared.TemplateModel
    {
        [LocalizedRequired("mail-domain", "JS6")]
        public IList<string> MailDomainNames { get; set; }
        public int ServerId { get; set; }
        public bool AddForMe { get; set; }
        /// <summary>
        /// The validation on OwnerName depends on the AddForMe value, so the two fields need to be
        /// posted together.
        /// </summary>
        [RequiredIf("AddForMe", "0", "mail-domain", "JS1")]
        public string OwnerName { get; set; }
        public int OwnerId { get; set; }
    }
}
