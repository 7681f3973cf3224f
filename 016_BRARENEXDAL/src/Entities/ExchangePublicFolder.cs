/*
 * Holds the values of one public folder record as plain settable properties: names, mail address,
 * mail domain, organization and owner ids, and mail-enabled and Office 365 flags. Because the
 * class is partial, its members may span more than one declaration.
 */
#region

using System.Data;

using BRARENEX.DAL.Core.Base;

#endregion

namespace BRARENEX.DAL.Entities
{
    public partial class ExchangePublicFolder : BusinessBaseObject
    {
        #region Properties

        public int PublicFolderId { get; set; }
        public string PFName { get; set; }
        public string DisplayName { get; set; }
        public string EmailID { get; set; }
        public bool IsMailEnabled { get; set; }
        public int MailDomainId { get; set; }
        public string MailDomainName { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int ServerRoleId { get; set; }
        public string PublicFolderType { get; set; }
        public int PublicFolderSize { get; set; }
        public int OwnerId { get; set; }
        public int CResourceId { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int DeletedBy { get; set; }
        public string Flag { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// TotalRecords sits beside the paging and sorting values and is filled only by assignment.
        /// </summary>
        public int TotalRecords { get; set; }
        public bool IsO365PublicFolder { get; set; }
        public string OrganizationMSOLId { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Reports success while leaving every property unchanged, so values come only from direct
        /// assignment.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
        #endregion
    }
}
