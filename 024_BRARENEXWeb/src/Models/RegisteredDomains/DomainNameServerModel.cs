namespace BRARENEX.Web.Models.RegisteredDomains
{
    #region Using

    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Models.Shared;

    #endregion

    public class DomainNameServerModel : TemplateModel
    {
        #region Properties

        public int RegistrationId { get; set; }

        public string DomainName { get; set; }

        /// <summary>
        /// Only two name servers are taken here, while DomainContactsModel shows three.
        /// </summary>
        [LocalizedRequired("register-domain", "JS10")]
        public string PNameServer { get; set; }

        [LocalizedRequired("register-domain", "JS10")]
        public string SNameServer { get; set; }

        #endregion
    }
}
