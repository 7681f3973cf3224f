/*
 * Holds one composite resource for the web layer: its names, owner, category and provider text,
 * and sold-instance count, plus two child lists. One list holds the bundled resources and the
 * other holds per-resource component values. The two lists share a ResourceId field.
 */
namespace BRARENEX.Web.Models.CResource
{
    using System.Collections.Generic;
    using System.Web;

    using BRARENEX.Web.Attributes.Validation;
    using static BRARENEX.Web.Common.Localizer;
    using BRARENEX.Web.Models.Shared;

    public class CResourceModel : TemplateModel
    {
        /// <summary>
        /// Numbers start at zero and strings at empty, so a new model renders blank fields rather
        /// than nulls. Resources and ResourceComponents are not created here and stay null until a
        /// caller assigns them.
        /// </summary>
        public CResourceModel()
        {
            this.CompositeResourceId = 0;
            this.SystemName = "";
            this.DisplayName = "";
            this.OwnerId = 0;
            this.IaasRefId = "";
            this.CategoryName = "";
            this.ProviderName = "";
            this.SoldInstances = 0;
            this.CategoryDisplayName = "";
            this.ResourceComponent = "";
            this.ServerRoleTypes = "";
        }

        private CaptionDelegate CaptionLocalizer { get; set; }

        public int CompositeResourceId { get; set; }

        public string SystemName { get; set; }

        /// <summary>
        /// DisplayName is the only property in this model with a validation attribute.
        /// </summary>
        [LocalizedRequired("add-cres", "JS2")]
        public string DisplayName { get; set; }

        public int OwnerId { get; set; }

        public string IaasRefId { get; set; }

        public string CategoryName { get; set; }

        public string ProviderName { get; set; }

        public int SoldInstances { get; set; }

        public string CategoryDisplayName { get; set; }

        public string ResourceComponent { get; set; }

        public string ServerRoleTypes { get; set; }

        public IList<CResourceResourceModel> Resources { get; set; }
        public IList<CResourceResourceComponentsModel> ResourceComponents { get; set; }
    }

    /// <summary>
    /// One resource included in the composite, with its quantity and display name.
    /// </summary>
    public class CResourceResourceModel
    {
        public int ResourceId { get; set; }
        public string ResourceName { get; set; }
        public int Quantity { get; set; }
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// Component rows are keyed by ResourceId, which matches the field of the same name in
    /// CResourceResourceModel. Several rows may share one ResourceId.
    /// </summary>
    public class CResourceResourceComponentsModel
    {
        public int ResourceId { get; set; }
        public string ComponentName { get; set; }
        public string Value { get; set; }
    }
}
