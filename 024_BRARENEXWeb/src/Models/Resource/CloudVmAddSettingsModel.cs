/*
 * Bundles the option lists that a cloud VM add form draws from, such as providers, composite
 * resources and cloud OS templates, together with the status inherited from StatusModel. It has
 * the same shape as VmAddSettingsModel, except that its templates are CloudOsTemplateModel items.
 */
using BRARENEX.Web.Models.CResource;
using BRARENEX.Web.Models.CloudVirtualization;
using BRARENEX.Web.Models.KeyValuePairVerification;
using BRARENEX.Web.Models.Providers;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using NLog;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Resource
{
    public class CloudVmAddSettingsModel : StatusModel
    {
        public IList<ResourceComponentPropModel> ComponentProps { get; set; }

        public IList<ProviderModel> ProviderTypes { get; set; }

        public List<CResourceModel> CompositeResources { get; set; }

        public IList<CloudOsTemplateModel> OsTemplates { get; set; }

        public IList<LoadBalancerServerModel> Servers { get; set; }

        public IList<KeyValuePairVerificationModel> KeyValuePairs { get; set; }

        public bool ManualLoadBalancing { get; set; }
    }
}
