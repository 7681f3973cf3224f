/*
 * Plain data holder for a domain availability result: the name in parts and in full, plus user,
 * registration and TLD ids.
 */
namespace BRARENEX.Web.Models.RegisteredDomains
{
    #region Using

    using BRARENEX.Web.Models.Shared;

    #endregion

    public class DomainAvailabilityReturnModel : TemplateModel
    {
        #region Properties

        /// <summary>
        /// Kept separate from TopLevelDomain, and nothing here joins them into DomainName.
        /// </summary>
        public string SecondLevelDomain { get; set; }

        public string TopLevelDomain { get; set; }

        public string DomainName { get; set; }

        public int UserId { get; set; }

        public int DomainRegId { get; set; }

        public int TLDId { get; set; }

        #endregion
    }
}
