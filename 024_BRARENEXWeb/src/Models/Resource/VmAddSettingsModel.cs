/*
 * Bundles the option lists that a VM add form draws from, such as providers, composite resources
 * and virtualization OS templates, together with the status inherited from StatusModel. Its shape
 * matches CloudVmAddSettingsModel, except that its templates are VmOsTemplateModel items.
 */
using BRARENEX.Web.Models.CResource;
using BRARENEX.Web.Models.KeyValuePairVerification;
using BRARENEX.Web.Models.Providers;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using BRARENEX.Web.Models.Virtualization;
using NLog;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Resource
{
    public class VmAddSettingsModel : StatusModel
    {
        public IList<ResourceComponentPropModel> ComponentProps { get; set; }

        public IList<ProviderModel> ProviderTypes { get; set; }

        public List<CResourceModel> CompositeResources { get; set; }

        public IList<VmOsTemplateModel> OsTemplates { get; set; }

        public IList<LoadBalancerServerModel> Servers { get; set; }

        public IList<KeyValuePairVerificationModel> KeyValuePairs { get; set; }

        /// <summary>
        /// Stays false until a caller or model binding sets it.
        /// </summary>
        public bool ManualLoadBalancing { get; set; }
    }
}
