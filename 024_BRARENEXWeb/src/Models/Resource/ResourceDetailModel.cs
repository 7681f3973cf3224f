/*
 * Holds the identifying and descriptive fields of one resource for a template-based view, with an
 * integer user id and default value alongside its names and platform.
 */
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
    public class ResourceDetailModel : TemplateModel
    {
        public int ResourceId { get; set; }

        public string SystemName { get; set; }

        public string DisplayName { get; set; }

        public string Platform { get; set; }

        /// <summary>
        /// Views and bindings must refer to this property by the exact name Decription.
        /// </summary>
        public string Decription { get; set; }

        public int UserId { get; set; }

        public int DefaultValue { get; set; }
    }
}
