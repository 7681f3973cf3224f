/*
 * Extends the add/update resource form with display, provisioning and metadata fields and a
 * two-level list, where each resource holds components and each component holds its own props.
 * Because ResourceModel inherits AddUpdateResourceModel, it carries the same validation,
 * IsComposite default and nested billing details.
 */
using static BRARENEX.Web.Common.Localizer;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Resource
{
    public class ResourceModel : AddUpdateResourceModel
    {
        /// <summary>
        /// The property is private, so neither binding nor views outside this class can reach it.
        /// </summary>
        private CaptionDelegate Caption { get; set; }

        public int DefaultValue { get; set; }
        public string DependentOn { get; set; }
        public string ResourceBehaviourType { get; set; }
        public string ResourceType { get; set; }
        public string ServerRoleTypes { get; set; }
        public int DisplayIndex { get; set; }

        /// <summary>
        /// Like ResName in the base class, this getter always returns null.
        /// </summary>
        public string ResourceLabel => null;
        public string ProvisioningTypes { get; set; }
        public string SupportedRoleProviders { get; set; }
        public string ProviderSelection { get; set; }
        public ResourceMetadataModel ResourcesMetadata { get; set; }
        public IList<ResourceComponentModel> ResourceComponents { get; set; }

        public bool IsUsageBased { get; set; }

    }

    /// <summary>
    /// Derives from the shared status model rather than the resource base, so it has none of the
    /// resource fields or validation.
    /// </summary>
    public class ResourceComponentModel: Shared.StatusModel
    {
        public int ComponentId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public IList<ResourceComponentPropModel> ComponentProps { get; set; }
    }

    public class ResourceComponentPropModel
    {
        public int ResourceComponentPropId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string Providers { get; set; }
    }
}
