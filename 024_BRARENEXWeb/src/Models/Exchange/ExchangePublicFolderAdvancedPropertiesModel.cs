/*
 * Holds the advanced settings of one public folder as plain settable properties: integer incoming
 * and outgoing message size limits, address-book visibility, and the identifiers naming the
 * folder, its mail domain and organization.
 */
namespace BRARENEX.Web.Models.Exchange
{
    using BRARENEX.Web.Models.Shared;
    using System.Web;

    public class ExchangePublicFolderAdvancedPropertiesModel : TemplateModel
    {
        #region Public Properties
        public int PublicFolderId { get; set; }
        public int MaxIncomingMsgSize { get; set; }
        public int MaxOutgoingMsgSize { get; set; }
        public string DisplayName { get; set; }
        public string MailDomain { get; set; }

        public int CResourceId { get; set; }
        public bool HideFromAddressBook { get; set; }
        public string OrganizationMSOLId { get; set; }


        #endregion
    }
}
