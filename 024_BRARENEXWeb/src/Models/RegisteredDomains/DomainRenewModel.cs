namespace BRARENEX.Web.Models.RegisteredDomains
{
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Renewal options; RegisterDuration carries no range check here.
    /// </summary>
    public class DomainRenewModel : TemplateModel
    {
        #region Properties

        public int RegistrationId { get; set; }

        public string LockStatus { get; set; }

        public bool PrivacyAdded { get; set; }

        public int RegisterDuration { get; set; }

        #endregion
    }
}
