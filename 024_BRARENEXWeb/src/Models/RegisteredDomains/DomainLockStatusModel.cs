namespace BRARENEX.Web.Models.RegisteredDomains
{
    #region Using

    using BRARENEX.Web.Models.Shared;

    #endregion

    /// <summary>
    /// Lock status travels as a string, not a flag.
    /// </summary>
    public class DomainLockStatusModel : TemplateModel
    {
        #region Properties

        public int RegistrationId { get; set; }

        public string LockStatus { get; set; }

        #endregion
    }
}
