using System.Collections.Generic;

namespace BRARENEX.Web.Models.Iaas
{
    /// <summary>
    /// The IaaS configurations of the providers.
    /// </summary>
    public class IaasConfigurationsModel
    {
        public IList<IaasConfigurationModel> IaasConfigurations { get; set; } = new List<IaasConfigurationModel>();
    }

    /// <summary>
    /// A provider's IaaS configuration: the controls of its wizard step.
    /// </summary>
    public class IaasConfigurationModel
    {
        public string Provider { get; set; }
        public List<DynamicCtrl> Controls { get; set; }
    }

    /// <summary>
    /// The IaaS configurations of an OS template.
    /// </summary>
    public class IaasOSTempConfigurationsModel
    {
        public IList<IaasOSTempConfigurationModel> IaasOSTempConfigurations { get; set; } = new List<IaasOSTempConfigurationModel>();
    }

    /// <summary>
    /// An OS template's IaaS configuration: its provider, hypervisor, region and step's controls.
    /// </summary>
    public class IaasOSTempConfigurationModel : IaasConfigurationModel
    {
        public string Hypervisor { get; set; }
        public int RegionId { get; set; }
    }

    /// <summary>
    /// The rows of the bucket configurations' and the bucket billing's lists.
    /// </summary>
    public class ListIaasBucketBillingViewModel
    {
        public IList<IaasBucketBillingModel> IaasBucketBillingListModel { get; set; } = new List<IaasBucketBillingModel>();
        public IList<IaasBucketConfigModel> IaasBucketConfigListModel { get; set; } = new List<IaasBucketConfigModel>();
    }
}
