/*
 * Holds the form fields for one Active Directory trust, plus a paged list of such trusts. The
 * Required attributes mark which posted fields must be given, and ServerDisplayName builds a label
 * from the server's name and IP.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryModel : TemplateModel
    {
        public int ActiveDirectoryTrustId { get; set; }
        [Required]
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public string DisplayName { get; set; }
        [Required]
        public string DomainController { get; set; }
        [Required]
        public string ADAdmin { get; set; }

        /// <summary>
        /// The "Password" UIHint makes MVC use the editor or display template of that name for this
        /// field.
        /// </summary>
        [Required]
        [UIHint("Password")]
        public string ADAdminPassword { get; set; }
        [Required]
        public string RootOU { get; set; }
        public string ServerIp { get; set; }
        public string ServerName { get; set; }
        public string ServerDisplayName
        {
            get { return ServerName + (!string.IsNullOrEmpty(ServerIp)?" (" + ServerIp + ")":"") ;}
        }
        public bool IsEdit { get; set; }
        public int OrganizationCount { get; set; }
    }

    public class ActiveDirectoryListModel : PaginationModel
    {
        /// <summary>
        /// TotalRecords is set apart from the list's own count.
        /// </summary>
        public IList<ActiveDirectoryModel> ActiveDirectoryList { get; set; }
        public int TotalRecords { get; set; }
    }
}
