/*
 * Describes a SharePoint site or subsite for templated views. It combines stored ids and address
 * parts with two read-only addresses built from the domain, host header and path.
 */
using System;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    public class SharePointSubSiteModel : TemplateModel
    {
        public int SPSiteId { get; set; }
        public int ParentSiteId { get; set; }
        public int SubSiteId { get; set; }

        public string SPHostHeader { get; set; }
        public string SitePath { get; set; }
        public string SPDomain { get; set; }
        /// <summary>
        /// Both flags start as true on a new instance until overwritten.
        /// </summary>
        public bool IsSubSite { get; set; } = true;
        public bool UseUniquePermissions { get; set; } = true;
        public string SiteName
        {
            // Joins the domain, host header and path with no separators, so "a." + "b" + "/x"
            // gives "a.b/x". Null parts add nothing, so the result is never null.
            get { return Convert.ToString((SPDomain + SPHostHeader) + SitePath); }
        }
        public string SiteUrl { get; set; }
        public string ClickUrl
        {
            get { return Convert.ToString("http://" + (SPDomain + SPHostHeader) + SitePath); }
        }
        [LocalizedRequired("add-sharepointsite", "JS5")]
        public string SiteTitle { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
        public string OwnerName { get; set; }
        public int LanguageId { get; set; }
        public string SiteTemplateId { get; set; }
        public int OrganizationId { get; set; }
        public int ServerRoleId { get; set; }
    }
}
