/*
 * One email address of a distribution list, with the list id and a flag marking it as primary.
 */
namespace BRARENEX.Web.Models.Exchange
{
    using BRARENEX.Web.Models.Shared;

    public class ExchangeDistributionListEmailAddressModel : TemplateModel
    {
        public int ExchangeDistributionListId { get; set; }
        public string EmailAddress { get; set; }
        public bool IsPrimary { get; set; }
    }
}
