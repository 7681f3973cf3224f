/*
 * Holds a web server role's settings as plain objects that Newtonsoft.Json reads and writes and
 * DataAnnotations validates. Most optional members are left out of the JSON when null, so a sent
 * object carries only the settings that were set. WebServerRoleLimited carries a narrower set of
 * the same settings. Enabled and Path are small holders for a switch that defaults to on and for
 * an install path. The types hold no logic and share no state.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    /// <summary>
    /// Every bool switch here defaults to true when the object is built, so a payload that omits
    /// one leaves it on; no setter checks its input.
    /// </summary>
    public class WebServerRole
    {
                /// <summary>
                /// This has no JsonProperty attribute, so it is always written out, as true or
                /// false.
                /// </summary>
                public bool SniEnabled { get; set; } = true;
                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SelectedWebServerType { get; set; }
        /// <summary>
        /// Model validation rejects a null, empty or whitespace-only value here, because Required
        /// disallows empty strings unless told otherwise.
        /// </summary>
        [Required]
        public string Webspace { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SelectedFtpServerType { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VirtualDirectoryName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string IpLessDomainIp { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string IpLessFtpSite { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FtpVersion { get; set; }
        /// <summary>
        /// A bool is never null, so the attribute changes nothing on output; on input, a JSON null
        /// is skipped and the default true stays, where it would otherwise fail to convert.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool ApplicationPoolEnabled { get; set; } = true;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool SoftaculousEnabled { get; set; } = true;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SoftaculousPath { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool DomainControllerEnabled { get; set; } = true;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DomainControllerName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DefaultOrganizationalUnit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SslWebsite { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string WebServerPort { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ConfFilePath { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PidFilePath { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServiceFilePath { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SslEnabledWebsite { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string StatServerType { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FtpServerConfigFile { get; set; }
        /// <summary>
        /// Unlike PhpVersions below, this list sets no null handling, so a null list is written out
        /// as an explicit null.
        /// </summary>
        public List<string> PhpAvailableVersions { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public IndexServerCatalog IndexServerCatalogs { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Php> PhpVersions { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public PerlObject Perl { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DotNetObject DotNet { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ColdFusionObject ColdFusion { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public AwStat AwStats { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DeepMetrixStat DeepMetrix { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public SmarterStat SmarterStats { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WebalizerStat Webalizer { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WebTrendStat WebTrend { get; set; }
    }

    /// <summary>
    /// Each member matches a WebServerRole member in name, type and default, so the same JSON keys
    /// bind to either type.
    /// </summary>
    public class WebServerRoleLimited
    {
        #region Properties
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SslEnabledWebsite { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Php> PhpVersions { get; set; }
        public bool SniEnabled { get; set; } = true;
        #endregion
    }

    public class Enabled
    {
        /// <summary>
        /// A new instance, or a payload without this key, reads as enabled.
        /// </summary>
        public bool IsEnabled { get; set; } = true;
    }

    public class Path
    {
        /// <summary>
        /// Null is left out of the output, so a Path with no install path set serializes to an
        /// empty JSON object.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string InstallPath { get; set; }
    }
}
