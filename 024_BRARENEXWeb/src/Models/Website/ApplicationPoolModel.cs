#region References

using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Website
{
    /// <summary>
    /// Application pool settings for one website. The Is* flags below always return true, so every
    /// RequiredIf rule on the limits is always active.
    /// </summary>
    public class ApplicationPoolModel : TemplateModel
    {
        /// <summary>
        /// Identifies the website whose application pool these settings belong to.
        /// </summary>
        public int WebsiteId { get; set; }

        /// <summary>
        /// Set the Application Pool Identity
        /// ApplicationPoolIdentityType enum.
        /// </summary>
        public short ApplicationPoolIdentity { get; set; }

        /// <summary>
        /// Set the Application Pool name
        /// </summary>
        public string ApplicationPoolName { get; set; }

        /// <summary>
        /// Set the flag for allow update Managed Runtime Version
        /// </summary>
        public bool ManagedRuntimeVersionUpdate { get; set; }

        /// <summary>
        /// Set the Managed Runtime Version
        /// </summary>
        public string ManagedRuntimeVersion { get; set; }

        /// <summary>
        /// Set the flag for allow update Managed Pipeline Mode
        /// </summary>
        public bool ManagedPipeLineModeUpdate { get; set; }

        /// <summary>
        /// Set the Managed Pipeline Mode
        /// </summary>
        public string ManagedPipeLineMode { get; set; }

        /// <summary>
        /// Set the Maximum Virtual memory in MB
        /// </summary>
        [RequiredIf("IsMaxVirtualMemory", true, "website-dashboard", "JS38")]
        public long MaxVirtualMemory { get; set; }

        /// <summary>
        /// Set the Maximum Private(Used) memory in MB
        /// </summary>
        [RequiredIf("IsMaxUsedMemory", true, "website-dashboard", "JS38")]
        public long MaxUsedMemory { get; set; }

        /// <summary>
        /// Set the maximum CPU usage in percentage
        /// </summary>
        [RequiredIf("IsEnableCpuMonitoring", true, "website-dashboard", "JS38")]
        public long MaxCpuUsage { get; set; }

        /// <summary>
        /// Set the refresh cpu usage time in minutes
        /// </summary>
        [RequiredIf("IsEnableCpuMonitoring", true, "website-dashboard", "JS38")]
        public int CpuUsageRefreshTime { get; set; }

        /// <summary>
        /// Set the cpu usege exceed action
        /// ProcessorActionType enum.
        /// </summary>
        public short CpuUsageExceedAction { get; set; }

        /// <summary>
        /// Check if we need to set the maximum Virtual memory
        /// </summary>
        public bool IsMaxVirtualMemory { get { return true; } }

        /// <summary>
        /// Check if we need to set the maximum Private(Used) memory
        /// </summary>
        public bool IsMaxUsedMemory { get { return true; } }

        /// <summary>
        /// Check if we need to monitor cpu usage
        /// </summary>
        public bool IsEnableCpuMonitoring { get { return true; } }
    }
}
