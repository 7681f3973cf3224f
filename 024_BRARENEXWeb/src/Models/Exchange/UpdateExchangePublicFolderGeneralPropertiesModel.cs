/*
 * Carries the integer values used to update one public folder's general properties, namely send,
 * warning and item-size limits and two day counts, plus the folder, organization, mail-domain and
 * resource identifiers.
 */
namespace BRARENEX.Web.Models.Exchange
{
    using BRARENEX.Web.Models.Shared;
    using System.Web;

    public class UpdateExchangePublicFolderGeneralPropertiesModel : TemplateModel
    {
        #region Public Properties
        public int PublicFolderId { get; set; }
        public int ProhibitSend { get; set; }
        public int WarnAt { get; set; }
        public int MaxItemSize { get; set; }
        public int RetentionDays { get; set; }
        public int AgeLimitsDays { get; set; }
        public string OrganizationMSOLId { get; set; }
        public string MailDomain { get; set; }
        public int CResourceId { get; set; }
        #endregion
    }
}
