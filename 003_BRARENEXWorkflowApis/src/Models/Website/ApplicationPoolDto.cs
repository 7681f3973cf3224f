/*
 * Carries one application pool's settings (runtime version, pipeline mode, memory and CPU limits)
 * together with the status fields inherited from StatusDto. Each nullable Update flag sits beside
 * a value it refers to. Newtonsoft leaves a null flag or pool name out of the JSON, but always
 * writes the plain value properties, using 0 or null when they are unset.
 */
namespace BRARENEX.Workflow.Apis.Models.Website
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using Microsoft.CSharp.RuntimeBinder;
    using Newtonsoft.Json;

    public class ApplicationPoolDto : StatusDto
    {
        public short ApplicationPoolIdentity { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ApplicationPoolName { get; set; }

        /// <summary>
        /// Being nullable, this flag has three states: true, false, or null, and null keeps it out
        /// of the JSON entirely.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? ManagedRuntimeVersionUpdate { get; set; }

        public string ManagedRuntimeVersion { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? ManagedPipeLineModeUpdate { get; set; }

        public string ManagedPipeLineMode { get; set; }
        /// <summary>
        /// These numeric limits are non-nullable and default to 0, so 0 cannot show that a value
        /// was left unset. The Update flags further down carry that instead.
        /// </summary>
        public long MaxVirtualMemory { get; set; }
        public long MaxUsedMemory { get; set; }
        public long MaxCpuUsage { get; set; }
        public int CpuUsageRefreshTime { get; set; }
        public short CpuUsageExceedAction { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? CpuUsageRefreshTimeUpdate { get; set; }
                
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? MaxVirtualMemoryUpdate { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? MaxUsedMemoryUpdate { get; set; }

        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? MaxCpuUsageUpdate { get; set; }

        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? CpuUsageExceedActionUpdate { get; set; }
      

    }
}
