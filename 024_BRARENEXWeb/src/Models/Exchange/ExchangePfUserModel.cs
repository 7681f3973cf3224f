/*
 * Holds one user's permission entry on a public folder as plain settable properties, pairing an
 * old and a new access-right string with folder, client and organization identifiers.
 */
namespace BRARENEX.Web.Models.Exchange
{
    using BRARENEX.Web.Models.Shared;

    public class ExchangePfUserModel : TemplateModel
    {
        #region Public Properties
        public string UserName { get; set; }
        public string DisplayName { get; set; }
        public string Permission { get; set; }
        public string OldAccessRight { get; set; }
        public string NewAccessRight { get; set; }
        public int PublicFolderId { get; set; }
        public string ClientEmailAddress { get; set; }
        /// <summary>
        /// DoForAllUsers and IsAll are separate flags, and nothing in this class ties them to each
        /// other or to UserName.
        /// </summary>
        public bool DoForAllUsers { get; set; }
        public bool IsAll { get; set; }
        public string OrganizationMSOLId { get; set; }
        #endregion
    }
}
