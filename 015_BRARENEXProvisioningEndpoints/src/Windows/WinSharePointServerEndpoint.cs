using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.SharePointServerService;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
	/// <summary>
	/// Defne methods to call SharePoint functionality
	/// </summary>
	public class WinSharePointServerEndpoint : ISharePointServerEndpoint, IDisposable
	{
		/// <summary>
		/// The WCF client field is never assigned or read in this class, so Dispose has nothing to
		/// close and no method reaches the server.
		/// </summary>
		private SharePointServerService.SharePointServerServiceClient _wcfSharePointServerService;

		/// <summary>
		/// Does nothing with serviceDetail, so no connection state is kept between calls.
		/// </summary>
		public void ConnectTo(ServiceDetailDto serviceDetail)
		{
		}

		public StatusPDto CheckConnectivity(SharePointServerSettingsPDto sharePointSettingsPDto)
		{
			// Always returns null; callers must treat a null status as a possible result and not
			// dereference it.
			return null;
		}

		/// <summary>
		/// Get Web Applications for SharePoint Server
		/// </summary>
		public SharePointWebApplicationListPDto GetSharePointWebApplications(SharePointServerSettingsPDto sharePointSettingsPDto)
		{
			// Always null; callers listing web applications must handle a null list, not only an
			// empty one.
			return null;
		}

		public SharePointWebTemplateListPDto GetSharePointWebTemplates(SharePointLocalePDto locale)
		{
			return null;
		}

		/// <summary>
		/// Get locale number. This is used to get SharePointWebTemplate
		/// </summary>
		public SharePointLocaleListPDto GetSharePointLocales(SharePointServerSettingsPDto sharePointSettingsPDto)
		{
			// Always null, so no locale is available to pass on to GetSharePointWebTemplates.
			return null;
		}

		/// <summary>
		/// Returns null rather than the created site, so callers cannot read back any value the
		/// server would assign.
		/// </summary>
		public SharePointSitePDto CreateSharePointSite(SharePointSitePDto sitePDto)
		{
			return null;
		}

		public SharePointRoleListPDto GetSharePointSiteRoles(SharePointSitePDto sitePDto)
		{
			return null;
		}

		public StatusPDto CreateSharePointSubSite(SharePointSitePDto sitePDto)
		{
			return null;
		}

		public StatusPDto DeleteSharePointSite(SharePointSiteDeletePDto sitePDto)
		{
			return null;
		}

		public StatusPDto DeleteSharePointSubSite(SharePointSiteDeletePDto sitePDto)
		{
			return null;
		}

		public SharePointSiteDetailPDto GetSharePointSiteStats(SharePointSitePDto sitePDto)
		{
			return null;
		}

		/// <summary>
		/// Returns null instead of the added user.
		/// </summary>
		public SharePointUserPDto AddSharePointUser(SharePointUserPDto user)
		{
			return null;
		}

		public StatusPDto UpdateSharePointUser(SharePointUserPDto user)
		{
			return null;
		}

		public SharePointRoleListPDto GetSharePointUserRoles(SharePointUserPDto user)
		{
			return null;
		}

		public StatusPDto DeleteSharePointUser(SharePointUserDeletePDto user)
		{
			return null;
		}

		public SharePointGroupPDto AddSharePointSiteGroup(SharePointGroupPDto group)
		{
			return null;
		}

		/// <summary>
		/// Get groups of the site
		/// </summary>
		public SharePointGroupListPDto GetSharePointSiteGroups(SharePointSitePDto site)
		{
			return null;
		}

		public SharePointUserListPDto GetSharePointGroupUsers(SharePointGroupPDto group)
		{
			return null;
		}

		public SharePointRoleListPDto GetSharePointGroupRoles(SharePointGroupPDto group)
		{
			return null;
		}

		public StatusPDto DeleteSharePointGroup(SharePointGroupPDto group)
		{
			return null;
		}

		public StatusPDto AddSharePointGroupUsers(SharePointGroupPDto group)
		{
			return null;
		}

		public StatusPDto RemoveSharePointGroupUsers(SharePointGroupPDto group)
		{
			return null;
		}

		public StatusPDto UpdateSharePointGroupRoles(SharePointGroupPDto group)
		{
			return null;
		}

		public SharePointUserListPDto GetSharePointSiteUsers(SharePointSitePDto site)
		{
			return null;
		}

		#region IDisposable Members

		/// <summary>
		/// Empty because the class holds no open client; it can be called any number of times.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
