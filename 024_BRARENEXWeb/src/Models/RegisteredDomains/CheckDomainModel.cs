/*
 * Holds the domain name to check, validated with the same section and key as DomainName in
 * AddDomainModel, plus user and registration ids.
 */
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.RegisteredDomains
{
    public class CheckDomainModel : Shared.TemplateModel
    {
        public int UserId { get; set; }

        public int DomainRegId { get; set; }

        [LocalizedRequired("add-registereddomain", "JS1")]
        public string DomainName { get; set; }
    }
}
