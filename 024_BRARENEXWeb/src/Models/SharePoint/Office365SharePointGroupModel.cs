/*
 * Carries one SharePoint group's fields between pages and the back end, with status fields
 * inherited from StatusModel. GroupName and OrganizationId carry Required, so data-annotation
 * validation checks them, and SPSiteId is written to JSON as SharePointSiteId.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.SharePoint
{
    public class Office365SharePointGroupModel : StatusModel
    {
        public Office365SharePointGroupModel()
        {
        }
        [Required]
        public string GroupName { get; set; }
        public string LoginName { get; set; }
        public string Description { get; set; }
        public string Dn { get; set; }
        /// <summary>
        /// A string kept apart from the numeric SPSiteId below; nothing in this class keeps the two
        /// in step.
        /// </summary>
        public string SiteId { get; set; }
        /// <summary>
        /// The site the group is on; the back end reads it as SharePointSiteId (checked against its route's site).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("SharePointSiteId")]
        public int SPSiteId { get; set; }
        public string GroupAdministrator { get; set; }
        [Required]
        public int OrganizationId { get; set; }
        public IList<SharePointRoleModel> SharePointRoles { get; set; }
        public IList<string> SharePointUsers { get; set; }
        public string RecipientName { get; set; }
        /// <summary>
        /// Role names as plain strings, held apart from the SharePointRoles objects above.
        /// </summary>
        public List<string> SelectedRoles { get; set; }
        public IList<string> RecipientsAddresses { get; set; }
    }
}
