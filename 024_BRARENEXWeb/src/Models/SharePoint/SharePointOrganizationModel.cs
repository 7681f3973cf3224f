/*
 * Models for SharePoint organizations: one organization with its owner, server role and providers,
 * a paged list of organizations with a total count, and the criteria for a paged organization
 * search. The only logic is DisplayProviders, which turns the stored comma-separated provider ids
 * into one sorted, readable string of names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BRARENEX.Common.Constants;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.SharePoint {
  public class SharePointOrganizationModel : TemplateModel {
    private CaptionDelegate Caption { get; set; }
    public SharePointOrganizationModel() {
    }
    public int OrganizationId { get; set; }
    public int ServerRoleId { get; set; }
    public string SystemName { get; set; }
    public string Provider { get; set; }
    public int OwnerId { get; set; }
    public int TotalSharePointSites { get; set; }
    public string OwnerName { get; set; }
    public bool IsDisabled { get; set; }
    public string DomainName { get; set; }
    public string MailServerType { get; set; }
    /// <summary>
    /// An organization kept only to be alerted about, not listed among the user's organizations.
    /// </summary>
    public bool IsAlertOnly { get; set; }
    public string DisplayProviders
    {
      get
      {
        String _Providers = "All";
        // A null, empty or whitespace Provider returns "All" without looking at the Providers
        // enum.
        if(!String.IsNullOrWhiteSpace(Provider))
        {
          // Each token must equal an enum member's integer value written as text, so "1,3" selects
          // the members valued 1 and 3.
          var _PrividersList = Provider.Split(',');
          var _ProvidedData = EnumHelper.GetEnumDetail<Providers>();

          // Names come out in the enum detail's order and are sorted only in the next step.
          var _ProviderNames = (from _Provider in _ProvidedData
                                where _PrividersList.ToList().Contains(((Int32)_Provider.Value).ToString())
                                select _Provider.Text).ToList();

          // Each name goes through ReplaceInsertSpaceBeforeUpperCase and is then sorted
          // alphabetically, so the text does not depend on the order of the ids in Provider.
          _ProviderNames = _ProviderNames.Select(r => r.ReplaceInsertSpaceBeforeUpperCase()).OrderBy(x => x).ToList();

          // If no token matches any enum value, the result stays "All".
          if (_ProviderNames.Count > 0)
            _Providers = String.Join(", ", _ProviderNames);
        }

        return _Providers;
      }
    }
    /// <summary>
    /// A null ServerName is left out of the serialized JSON rather than written as null.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string ServerName { get; set; }
  }
  public class SharePointOrganizationsModel : PaginationModel {
    public SharePointOrganizationsModel() {
    }
    public IList<SharePointOrganizationModel> Organizations { get; set; }
    /// <summary>
    /// The count of all matching organizations, which can be larger than the number in
    /// Organizations for one page.
    /// </summary>
    public int TotalRecords { get; set; }
  }

  public class SharePointOrganizationSearchModel : PaginationModel {
    public int OrganizationId { get; set; }
    public int OwnerId { get; set; }
    public string Flag { get; set; }
    public string SystemName { get; set; }
    public string RoleName { get; set; }
    public SharePointOrganizationSearchModel()
      : base() {
    }
  }
}
