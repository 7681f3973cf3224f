/*
 * Collects the filters for a paged resource search, including text fields for hosting service,
 * resource name, provider type and role name, plus numeric resource and owner ids.
 */
using BRARENEX.Web.Models.CResource;
using BRARENEX.Web.Models.Shared;
using System.Web;
using System.Security.AccessControl;
using System.Dynamic;
using BRARENEX.Web.Models.Providers;
using BRARENEX.Web.Models.User;
using BRARENEX.Web.Attributes.Validation;
using System.Data.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRARENEX.Web.Models.Resource
{
    public class ResourceSearchModel : PaginationModel
    {
        public string HostingService { get; set; }

        public string ResourceName { get; set; }

        public string ProviderType { get; set; }

        public int ResourceId { get; set; }

        /// <summary>
        /// Starts as false unless a caller or model binding sets it.
        /// </summary>
        public bool IsComposite { get; set; } = false;
        public string RoleName { get; set; }
        public int OwnerId { get; set; }
    }
}
