namespace BRARENEX.Workflow.Apis.Models.License
{
  using System.Linq;

  using System.ComponentModel.DataAnnotations;
  using System.Runtime.Serialization;
  using BRARENEX.Workflow.Apis.Models.Shared;

  /// <summary>
  /// License Dto
  /// </summary>
  public class LicenseDto : StatusDto
  {
    /// <summary>
    /// Server identifier for this licence request. It is a plain int without [Required], so a
    /// request that leaves it out binds as 0 and still passes model validation. Adding [Required]
    /// would not change this, because a non-nullable int always has a value. Code that reads this
    /// value should treat 0 as "not supplied". Only LicenseKey and EmailAddress are checked by data
    /// annotations here. The option flags below are ints rather than bools, so any non-zero value
    /// is not restricted to 1.
    /// </summary>
    public int ServerId { get; set; }

    /// <summary>
    /// How many activities (jobs) the licence lets an organization run at once, as the licence service answers.
    /// </summary>
    public int TotalAllowedActivity { get; set; }

    /// <summary>
    /// License Key for which tenant is activation
    /// </summary>
    [Required]
    public string LicenseKey { get; set; }

    /// <summary>
    /// Contact Name of Tenant
    /// </summary>
    public string ContactName { get; set; }

    /// <summary>
    /// Company name of Tenant
    /// </summary>
    public string Company { get; set; }

    /// <summary>
    /// Email Address of Tenant
    /// </summary>
    [Required]
    [EmailAddress]
    public string EmailAddress { get; set; }

    /// <summary>
    /// Phone Mobile of Tenant
    /// </summary>
    public string Phone { get; set; }

    /// <summary>
    /// Country
    /// </summary>
    public int Country { get; set; }

    /// <summary>
    /// Is this API call from Active Activate License dialog or not
    /// </summary>
    public bool Activate { get; set; }

    #region In response
    /// <summary>
    /// Build Number
    /// </summary>
    [IgnoreDataMember]
    public string BuildNumber { get; set; }

    /// <summary>
    /// Release Date
    /// </summary>
    [IgnoreDataMember]
    public string ReleaseDate { get; set; }
    #endregion

    #region Not used
    /// <summary>
    /// Not Used so Ignore In Data Mamber
    /// </summary>
    [IgnoreDataMember]
    public string Port { get; set; }
    #endregion

    #region License Options
    /// <summary>
    /// Is Exchange Server Enabled or Not
    /// </summary>
    public int IsExchangeEnabled { get; set; }

    /// <summary>
    /// Is Backup Exchange Enabled or not
    /// </summary>
    public int IsBackupExchange { get; set; }

    /// <summary>
    /// total Exchange Server Roles enabled
    /// </summary>
    public int ExchangeRoles { get; set; }

    /// <summary>
    /// Total Exchange Server Mail domains enabled
    /// </summary>
    public int ExchangeMailDomains { get; set; }

    /// <summary>
    /// Total Exchange Server Mailboxes enabled
    /// </summary>
    public int ExchangeMailboxes { get; set; }

    /// <summary>
    /// Is SharePoint Enabled or not
    /// </summary>
    public int IsSharePointEnabled { get; set; }

    /// <summary>
    /// Total SharePoint Sites
    /// </summary>
    public int SharePointSites { get; set; }

    /// <summary>
    /// Total SharePoint Users
    /// </summary>
    public int SharePointUsers { get; set; }

    /// <summary>
    /// Is Dynamics CRM Server Enabled or Not
    /// </summary>
    public int IsDynamicsCRMEnabled { get; set; }

    /// <summary>
    /// Is Lync Server Enabled or not
    /// </summary>
    public int IsLyncEnabled { get; set; }
    /// <summary>
    /// Is CSP Enabled or not
    /// </summary>
    public int IsCSPEnabled { get; set; }

    /// <summary>
    /// Total Lync Sites
    /// </summary>
    public int LyncSites { get; set; }

    /// <summary>
    /// Total Lync
    /// </summary>
    public int LyncUsers { get; set; }

    /// <summary>
    /// Is Virtual Private Server enabled or net
    /// </summary>
    public int IsVPSEnabled { get; set; }

    /// <summary>
    /// Total Virtual Machines
    /// </summary>
    public int VirtualMachines { get; set; }

    /// <summary>
    /// Is Blackberry Enabled Server or Not
    /// </summary>
    public int IsBESEnabled { get; set; }

    /// <summary>
    /// Total BlackBerry Activations
    /// </summary>
    public int BlackBerryActivations { get; set; }

    /// <summary>
    /// Is rental License type
    /// </summary>
    public int IsRentalLicense { get; set; }

    /// <summary>
    /// Is Clickleftes Server Enabled or not
    /// </summary>
    public int IsClickAppsEnabled { get; set; }

    /// <summary>
    /// Is Exchange Backup enabled or not
    /// </summary>
    public int IsRBXEnabled { get; set; }

    /// <summary>
    /// Total Subscribers Limit for client
    /// </summary>
    public int SubscribersLimit { get; set; }

    /// <summary>
    /// Total Websites Limit for client
    /// </summary>
    public int WebsitesLimit { get; set; }

    /// <summary>
    /// Is License type Virtual or not
    /// </summary>
    public int IsVirtualLicense { get; set; }

    /// <summary>
    /// Is License type Demo or not
    /// </summary>
    public int IsDemoLicense { get; set; }

    /// <summary>
    /// Is License type Demo Expired or not
    /// </summary>
    public int IsDemoExpired { get; set; }

    /// <summary>
    /// Demo Expired Remaining Days
    /// </summary>
    public int DemoExpiredRemainingDays { get; set; }

    /// <summary>
    /// Is License type standard and locally activated or not.
    /// </summary>
    public int IsLocallyActivated { get; set; }

    /// <summary>
    /// Is Grace Period Expired or Not
    /// </summary>
    public int IsGracePeriodExpired { get; set; }

    /// <summary>
    /// Grace Period Remaining Days
    /// </summary>
    public int GracePeriodRemainingDays { get; set; }

    /// <summary>
    /// Return License Validation Response Text to Show on client side
    /// </summary>
    public string ErrorReason { get; set; }
    /// <summary>
    /// Return License Validation Response Code to Show on client side
    /// </summary>
    public string ErrorCodes { get; set; }

    /// <summary>
    /// Is License Valid or not.
    /// </summary>
    public bool IsValid { get; set; }

    /// <summary>
    /// Total Dynamis CRM Users enabled
    /// </summary>
    public int DynamicsCRMUsers { get; set; }

    /// <summary>
    /// Total Dynamics CRM Sites enabled
    /// </summary>
    public int DynamicsCRMSites { get; set; }

    /// <summary>
    /// Total CSP Users enabled
    /// </summary>
    public int CSPUsers { get; set; }

    /// <summary>
    /// Total SyncObjects Enables
    /// </summary>
    public int SyncObjects { get; set; }

    /// <summary>
    /// Is Directory Synchronization enabled or not
    /// </summary>
    public int IsDirSyncEnabled { get; set; }

    /// <summary>
    /// Support Plan Date Until License Support is Available
    /// </summary>
    public string SupportPlanDate { get; set; }

    /// <summary>
    /// Total Ad objects
    /// </summary>
    public int AdObjects { get; set; }

    /// <summary>
    /// Is Active Directory Enabled or not
    /// </summary>
    public int IsAdEnabled { get; set; }

    /// <summary>
    /// The licence's custom fields (the resource limits it grants), by key
    /// </summary>
    public System.Collections.Generic.Dictionary<string, string> CustomFields { get; set; }
    #endregion

    /// <summary>
    /// The value of a custom field; its type's default when the licence holds no such field.
    /// </summary>
    public T GetCustomFieldValue<T>(string key)
    {
      string value = null;
      if (CustomFields == null || !CustomFields.TryGetValue(key, out value) || value == null)
      {
        return default(T);
      }
      return (T)System.Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
    }
  }
}
