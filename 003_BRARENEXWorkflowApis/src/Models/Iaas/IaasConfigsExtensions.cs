using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    /// <summary>
    /// The defaults and conditions of the IaaS wizard's steps over the values posted for a step.
    /// </summary>
    public static class IaasConfigsExtensions
    {
        /// <summary>
        /// An Amazon step without values starts at the region step.
        /// </summary>
        public static void UpdateNullsWithDefaultsAmazon(this IaasConfigsDto configs)
        {
            configs.Data = configs.Data ?? new List<IaasKeyValuePair>();
            configs.StepName = string.IsNullOrEmpty(configs.StepName) ? IaasOptions.RegionId : configs.StepName;
        }

        /// <summary>
        /// A VMware step without values starts at the infrastructure (vCenter server) step.
        /// </summary>
        public static void UpdateNullsWithDefaultsVMware(this IaasConfigsDto configs)
        {
            configs.Data = configs.Data ?? new List<IaasKeyValuePair>();
            configs.StepName = string.IsNullOrEmpty(configs.StepName) ? IaasOptions.InfrastructureId : configs.StepName;
        }

        public static void UpdateNullsWithDefaultsAmazon(this IaasOSTempConfigsDto configs)
        {
            configs.Data = configs.Data ?? new List<IaasKeyValuePair>();
            configs.StepName = string.IsNullOrEmpty(configs.StepName) ? IaasOptions.RegionId : configs.StepName;
        }

        /// <summary>
        /// True when the step's values hold a value for the option.
        /// </summary>
        public static bool ConditionsSatisfied(this IaasConfigsDto configs, string option)
        {
            return HasValue(configs.Data, option);
        }

        public static bool ConditionsSatisfied(this IaasOSTempConfigsDto configs, string option)
        {
            return HasValue(configs.Data, option);
        }

        /// <summary>
        /// The value posted for the option (null when none was).
        /// </summary>
        public static string ValueOf(this IEnumerable<IaasKeyValuePair> data, string option)
        {
            var pair = data == null ? null : data.FirstOrDefault(e => e.SystemName == option);
            return pair == null ? null : pair.Value;
        }

        private static bool HasValue(IEnumerable<IaasKeyValuePair> data, string option)
        {
            return !string.IsNullOrWhiteSpace(data.ValueOf(option));
        }
    }
}
