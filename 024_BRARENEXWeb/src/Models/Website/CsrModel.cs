/*
 * Holds the fields of a certificate signing request for one website, on top of the shared template
 * model. Four subject fields carry a required-style attribute that names a "website-dashboard"
 * group and a key. The state can come from State, NewState or ExistingState. NewState's rule is
 * tied to the IsExisting string and the value "1".
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Attributes.Validation;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    /// <summary>
    /// CSR model for a certificate signing request
    /// </summary>

    public class CSRModel : TemplateModel
    {
        public int CSRId { get; set; }
        public int WebsiteId { get; set; }
        public string WebsiteName { get; set; }
        [LocalizedRequired("website-dashboard", "JS45")]
        public string CommonName { get; set; }
        [LocalizedRequired("website-dashboard", "JS46")]
        public string OrganizationName { get; set; }
        [LocalizedRequired("website-dashboard", "JS47")]
        public string OrganizationalUnit { get; set; }
        [LocalizedRequired("website-dashboard", "JS48")]
        public string City { get; set; }
        /// <summary>
        /// Country is an int, so an unbound value falls back to 0 rather than null.
        /// </summary>
        public int Country { get; set; }
        public string State { get; set; }
        [RequiredIfNot("IsExisting", "1", "add-profile", "JS10")]
        public string NewState { get; set; }
        public string ExistingState { get; set; }
        public string IsExisting { get; set; }
        public string FileContent { get; set; }
        public bool IsDedicatedSslEnabled { get; set; }
    }
}
