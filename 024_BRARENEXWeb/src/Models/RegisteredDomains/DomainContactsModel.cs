namespace BRARENEX.Web.Models.RegisteredDomains
{
    #region Using

    using BRARENEX.Web.Models.Shared;

    #endregion

    public class DomainContactsModel : TemplateModel
    {
        #region Properties

        public DomainContactModel RegistrantContact { get; set; }

        public DomainContactModel AdministrativeContact { get; set; }

        public DomainContactModel TechnicalContact { get; set; }

        public int RegistrationId { get; set; }

        public string PNameServer { get; set; }

        public string SNameServer { get; set; }

        public string TNameServer { get; set; }

        public string DomainName { get; set; }

        /// <summary>
        /// Both dates are plain strings, so any formatting or parsing is left to the code that
        /// fills or reads them.
        /// </summary>
        public string RegistrationDate { get; set; }

        public string ExpirationDate { get; set; }

        #endregion
    }
}
