/*
 * View models carry SharePoint profile, role, group and group-search data for MVC views. The role
 * model compares and tests equality only by the Id it inherits from TemplateModel, so sorting and
 * equality checks ignore role name, description and selection. List and search models add paging
 * by deriving from PaginationModel, while single-item models derive from TemplateModel. Group
 * input is checked by localized required attributes on the group name and description.
 */
namespace BRARENEX.Web.Models.SharePoint
{
    #region Imported Types

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Web.Mvc;
    using BRARENEX.Web.Models.Exchange;
    using BRARENEX.Web.Models.Shared;
    using System.ComponentModel.DataAnnotations;

    using BRARENEX.Web.Models.Organizations;
    using BRARENEX.Web.Attributes.Validation;
    #endregion

    public class SharePointGeneralProfileModel : TemplateModel
    {
        public int SPUserId { get; set; }
        public int SiteId { get; set; }
        public int Country { get; set; }

        /// <summary>
        /// UIHint names the template MVC uses to render this nested profile, so a view or editor
        /// template called GeneralProfile must exist for it.
        /// </summary>
        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }
    }


    public class SharePointRoleModel : TemplateModel, IComparable, IEquatable<SharePointRoleModel>
    {
        #region Properties
        public string RoleName { get; set; }
        public string Description { get; set; }
        public string Selected { get; set; }

        #endregion Properties

        /// <summary>
        /// Orders roles by Id alone; comparing Id 3 with Id 7 gives a negative result. Any other
        /// argument, including null, fails the type test and throws ArgumentException instead of
        /// being ordered.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is SharePointRoleModel)
            {
                return this.Id.CompareTo(((SharePointRoleModel)obj).Id);
            }
            throw new ArgumentException("Object is not a SharePointRoleModel");
        }
        /// <summary>
        /// Two roles with the same Id count as equal even when their names or descriptions differ,
        /// and a null argument returns false.
        /// </summary>
        public bool Equals(SharePointRoleModel obj)
        {
            if (obj == null)
            {
                return false;
            }
            return this.Id == obj.Id;
        }
    }



    public class SharePointRoleListModel : PaginationModel
    {
        #region Properties
        public List<SharePointRoleModel> SharePointRoles { get; set; }
        public int SPUserId { get; set; }
        public List<string> SelectedRoles { get; set; }
        public int SiteId { get; set; }
        #endregion Properties
        public string GroupName { get; set; }
        public string GroupDescription { get; set; }
        public string SystemErrorMessage { get; set; }
    }

    public class SharePointGroupModel : TemplateModel
    {
        public int SPSiteId { get; set; }
        /// <summary>
        /// GroupName and Description are the only members here that carry the required attribute,
        /// so all other fields may bind as empty.
        /// </summary>
        [LocalizedRequired("add-sharepointgroup", "JS1")]
        public string GroupName { get; set; }
        public string GroupLogin { get; set; }
        [LocalizedRequired("add-sharepointgroup", "JS2")]
        public string Description { get; set; }
        public string Dn { get; set; }
        public string RecipientName { get; set; }
        public string SiteUrl { get; set; }
        public string GroupAdministrator { get; set; }
        public string SystemErrorMessage { get; set; }
        public int OwnerId { get; set; }
        public int ServerRoleId { get; set; }
        public IList<SharePointRoleModel> SharePointRoles { get; set; }
        public IList<SharePointUserModel> SharePointUsers { get; set; }
        public IList<string> RecipientsAddresses { get; set; }
        public IList<BRARENEX.Web.Models.Organizations.ExchangeRecipientModel> ExchangeRecipients { get; set; }
        public List<string> SelectedRoles { get; set; }

        public IList<string> SharePointUsersLogin { get; set; }

    }

    public class SharePointGroupListModel : PaginationModel
    {
        /// <summary>
        /// The group list comes with its own TotalRecords count, kept apart from the items on the
        /// current page.
        /// </summary>
        public IList<SharePointGroupModel> SharePointGroups { get; set; }
        public int TotalRecords { get; set; }
    }

    public class SharePointGroupSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        public int GroupId { get; set; }
        public string Flag { get; set; }
        public string SystemName { get; set; }
        public int OrganizationId { get; set; }
        public int SiteId { get; set; }

        /// <summary>
        /// The text a group's title is searched for.
        /// </summary>
        public string searchTxt { get; set; }
    }

}
