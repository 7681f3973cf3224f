/*
 * Holds the settings for one web server role as plain get/set properties, with no logic of its
 * own. Validation attributes mark which properties must be filled. Each carries the "web-server"
 * group and a key, and SoftaculousPath is required only under a condition. Object-valued members
 * such as Perl, DotNet, the stat settings and the PHP version list start as null, so callers must
 * assign them before reading through them. Enabled gives its subclasses one shared IsEnabled flag.
 */
namespace BRARENEX.Web.Models.ServerRoles
{
    public class WebServerRole
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public int Port { get; set; }
        public string Platform { get; set; }
        /// <summary>
        /// HostName, IPAddress and WebBinding start as empty strings, so a new instance reads ""
        /// for them. Other strings, such as Platform or WebSiteName, read null until set.
        /// </summary>
        public string HostName { get; set; } = string.Empty;
        public string IPAddress { get; set; } = string.Empty;
        public string WebAppType { get; set; }
        public string WebBinding { get; set; } = string.Empty;
        public string WebSiteName { get; set; }
        public bool AddToHostFile { get; set; }
        /// <summary>
        /// The property initializers run before this empty body, so creating an instance sets only
        /// those three strings.
        /// </summary>
        public WebServerRole()
        {
        }

        public string SelectedWebServerType
        {
            get;
            set;
        }

        public bool SniEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Webspace is required under key "JS9". DefaultOrganizationalUnit, ConfFilePath and
        /// PidFilePath follow the same pattern with their own keys.
        /// </summary>
        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("web-server", "JS9")]
        public string Webspace
        {
            get;
            set;
        }

        public string SelectedFtpServerType
        {
            get;
            set;
        }

        public string VirtualDirectoryName
        {
            get;
            set;
        }

        public string IpLessDomainIp
        {
            get;
            set;
        }

        public string IpLessFtpSite
        {
            get;
            set;
        }

        public string FtpVersion
        {
            get;
            set;
        }

        public string FtpServerConfigFile
        {
            get;

            set;
        }

        public bool ApplicationPoolEnabled

        {
            get;
            set;
        }

        public bool SoftaculousEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The condition points at SoftaculousEnabled with EqualTo and true. With
        /// SoftaculousEnabled false an empty path is not required, and with true a missing path is
        /// reported under "JS16". Renaming SoftaculousEnabled breaks this string link.
        /// </summary>
        [BRARENEX.Web.Attributes.Validation.RequiredIf("SoftaculousEnabled", BRARENEX.Web.Attributes.Validation.Enums.Operator.EqualTo, true, "web-server", "JS16")]
        public string SoftaculousPath
        {
            get;
            set;
        }

        public bool DomainControllerEnabled
        {
            get;
            set;
        }

        public string DomainControllerName
        {
            get;
            set;
        }

        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("web-server", "JS10")]
        public string DefaultOrganizationalUnit
        {
            get;
            set;
        }

        public string SslWebsite
        {
            get;
            set;
        }

        /// <summary>
        /// WebServerPort is a string and is separate from the int Port above. Nothing here keeps
        /// the two consistent.
        /// </summary>
        public string WebServerPort
        {
            get;
            set;
        }

        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("web-server", "JS11")]
        public string ConfFilePath
        {
            get;
            set;
        }

        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("web-server", "JS12")]
        public string PidFilePath
        {
            get;
            set;
        }

        public string ServiceFilePath
        {
            get;
            set;
        }

        public string SslEnabledWebsite
        {
            get;
            set;
        }

        public string StatServerType
        {
            get;
            set;
        }

        public bool AclAdjustments
        {
            get;
            set;
        }

        /// <summary>
        /// SharedSslenabled and DedicatedSslenabled are independent flags, and nothing here stops
        /// both from being true at once.
        /// </summary>
        public bool SharedSslenabled

        {
            get;
            set;
        }

        public bool DedicatedSslenabled
        {
            get;
            set;
        }

        public bool PerlEnabled
        {
            get;
            set;
        }

        public bool RubyOnRails
        {
            get;
            set;
        }

        public bool CronJobs
        {
            get;
            set;
        }

        public string PHPHandler
        {
            get;
            set;
        }

        /// <summary>
        /// PhpVersion, PhpInstallPath and PhpIniPath all reuse key "JS14", the same key as
        /// Path.InstallPath, so they share one message.
        /// </summary>
        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("web-server", "JS14")]
        public string PhpVersion
        {
            get;
            set;
        }

        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("web-server", "JS14")]
        public string PhpInstallPath
        {
            get;
            set;
        }

        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("web-server", "JS14")]
        public string PhpIniPath
        {
            get;
            set;
        }

        /// <summary>
        /// This holds a single IndexServerCatalog, which only carries IsEnabled. Like the other
        /// object-valued properties below, it is null until assigned.
        /// </summary>
        public IndexServerCatalog IndexServerCatalogs
        {

            get;
            set;
        }

        public PerlObject Perl
        {
            get;
            set;
        }

        public DotNetObject DotNet
        {
            get;
            set;
        }

        public ColdFusionObject ColdFusion
        {
            get;
            set;
        }

        public AwStat AwStats
        {
            get;
            set;
        }

        public DeepMetrixStat DeepMetrix
        {
            get;
            set;
        }

        public SmarterStat SmarterStats
        {
            get;
            set;
        }

        public WebalizerStat Webalizer
        {
            get;
            set;
        }

        public WebTrendStat WebTrend
        {
            get;
            set;
        }

        /// <summary>
        /// PhpVersions starts as null rather than as an empty list, so a caller must assign a list
        /// before adding entries.
        /// </summary>
        public System.Collections.Generic.List<Php> PhpVersions
        {
            get;
            set;
        }
    }

    /// <summary>
    /// This is the base for settings that are only an on/off switch. ComObject and
    /// IndexServerCatalog inherit IsEnabled and add nothing else.
    /// </summary>
    public class Enabled
    {
        public bool IsEnabled
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Path wraps one install path, required under key "JS14".
    /// </summary>
    public class Path
    {
        [BRARENEX.Web.Attributes.Validation.LocalizedRequired("web-server", "JS14")]
        public string InstallPath
        {
            get;
            set;
        }

    }

    public class ComObject : Enabled
    {
        public ComObject()
        {
        }

    }

    public class IndexServerCatalog : Enabled
    {
        public IndexServerCatalog()
        {
        }

    }

}
