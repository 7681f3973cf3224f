using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// One address of a public folder; IsPrimary marks whether it is the primary one.
    /// </summary>
    public class ExchangePublicFolderEmailAddressModel : TemplateModel
    {
        #region Public Properties
        public int PublicFolderId { get; set; }
        public string EmailAddress { get; set; }
        public bool IsPrimary { get; set; }
        #endregion

        /// <summary>
        /// What is done with the address: 'I' added, 'D' deleted.
        /// </summary>
        public char Actions { get; set; }
    }
}
