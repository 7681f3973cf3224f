/*
 * Wraps a WCF client for a remote SharePoint agent, forwarding each call unchanged and returning
 * the service's reply DTO. ConnectTo must run first, because every other method reads the client
 * from one shared field and fails with a NullReferenceException while it is null. Dispose closes
 * that client, after which the instance cannot make further calls. No method adds checks, retries
 * or conversion, so service faults and timeouts reach the caller as thrown exceptions.
 */
using System.ServiceModel;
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
		/// The agent's client: created by ConnectTo, closed by Dispose.
		/// </summary>
		private SharePointServerService.SharePointServerServiceClient _wcfSharePointServerService;

		/// <summary>
		/// Creates the client for the agent at the service detail's host address.
		/// </summary>
		public void ConnectTo(ServiceDetailDto serviceDetail)
		{
			// The host address and service path constant are joined by plain string concatenation,
			// so any separating slash must already be in one of them. Constructing the client
			// sends nothing; the channel opens on the first forwarded call, so an unreachable host
			// shows up there, not here.
			_wcfSharePointServerService = new SharePointServerService.SharePointServerServiceClient(BindingHelper.GetBinding(),
			    new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.SharePointServerEndpointService));
		}

		/// <summary>
		/// Whatever status the agent reports is returned as is, while a transport failure is thrown
		/// rather than turned into a status.
		/// </summary>
		public StatusPDto CheckConnectivity(SharePointServerSettingsPDto sharePointSettingsPDto)
		{
			return _wcfSharePointServerService.CheckConnectivity(sharePointSettingsPDto);
		}

		/// <summary>
		/// Get Web Applications for SharePoint Server
		/// </summary>
		public SharePointWebApplicationListPDto GetSharePointWebApplications(SharePointServerSettingsPDto sharePointSettingsPDto)
		{
			return _wcfSharePointServerService.GetSharePointWebApplications(sharePointSettingsPDto);
		}

		/// <summary>
		/// Only the locale DTO goes over the wire, with no server settings, so the value chosen
		/// from GetSharePointLocales alone selects the template list.
		/// </summary>
		public SharePointWebTemplateListPDto GetSharePointWebTemplates(SharePointLocalePDto locale)
		{
			return _wcfSharePointServerService.GetSharePointWebTemplates(locale);
		}

		/// <summary>
		/// Get locale number. This is used to get SharePointWebTemplate
		/// </summary>
		public SharePointLocaleListPDto GetSharePointLocales(SharePointServerSettingsPDto sharePointSettingsPDto)
		{
			return _wcfSharePointServerService.GetSharePointLocales(sharePointSettingsPDto);
		}

		/// <summary>
		/// The reply is a new deserialized object, not the argument passed in, so any changes the
		/// agent makes appear only in the returned DTO.
		/// </summary>
		public SharePointSitePDto CreateSharePointSite(SharePointSitePDto sitePDto)
		{
			return _wcfSharePointServerService.CreateSharePointSite(sitePDto);
		}

		public SharePointRoleListPDto GetSharePointSiteRoles(SharePointSitePDto sitePDto)
		{
			return _wcfSharePointServerService.GetSharePointSiteRoles(sitePDto);
		}

		public StatusPDto CreateSharePointSubSite(SharePointSitePDto sitePDto)
		{
			return _wcfSharePointServerService.CreateSharePointSubSite(sitePDto);
		}

		public StatusPDto DeleteSharePointSite(SharePointSiteDeletePDto sitePDto)
		{
			return _wcfSharePointServerService.DeleteSharePointSite(sitePDto);
		}

		public StatusPDto DeleteSharePointSubSite(SharePointSiteDeletePDto sitePDto)
		{
			return _wcfSharePointServerService.DeleteSharePointSubSite(sitePDto);
		}

		public SharePointSiteDetailPDto GetSharePointSiteStats(SharePointSitePDto sitePDto)
		{
			return _wcfSharePointServerService.GetSharePointSiteStats(sitePDto);
		}

		/// <summary>
		/// As with site creation, the returned user is a separate object from the one passed in.
		/// </summary>
		public SharePointUserPDto AddSharePointUser(SharePointUserPDto user)
		{
			return _wcfSharePointServerService.AddSharePointUser(user);
		}

		public StatusPDto UpdateSharePointUser(SharePointUserPDto user)
		{
			return _wcfSharePointServerService.UpdateSharePointUser(user);
		}

		public SharePointRoleListPDto GetSharePointUserRoles(SharePointUserPDto user)
		{
			return _wcfSharePointServerService.GetSharePointUserRoles(user);
		}

		public StatusPDto DeleteSharePointUser(SharePointUserDeletePDto user)
		{
			return _wcfSharePointServerService.DeleteSharePointUser(user);
		}

		public SharePointGroupPDto AddSharePointSiteGroup(SharePointGroupPDto group)
		{
			return _wcfSharePointServerService.AddSharePointSiteGroup(group);
		}

		/// <summary>
		/// Get groups of the site
		/// </summary>
		public SharePointGroupListPDto GetSharePointSiteGroups(SharePointSitePDto site)
		{
			return _wcfSharePointServerService.GetSharePointSiteGroups(site);
		}

		public SharePointUserListPDto GetSharePointGroupUsers(SharePointGroupPDto group)
		{
			return _wcfSharePointServerService.GetSharePointGroupUsers(group);
		}

		public SharePointRoleListPDto GetSharePointGroupRoles(SharePointGroupPDto group)
		{
			return _wcfSharePointServerService.GetSharePointGroupRoles(group);
		}

		public StatusPDto DeleteSharePointGroup(SharePointGroupPDto group)
		{
			return _wcfSharePointServerService.DeleteSharePointGroup(group);
		}

		/// <summary>
		/// The users to add travel inside the group DTO, as it is the only argument; the same holds
		/// for the removal and role update below.
		/// </summary>
		public StatusPDto AddSharePointGroupUsers(SharePointGroupPDto group)
		{
			return _wcfSharePointServerService.AddSharePointGroupUsers(group);
		}

		public StatusPDto RemoveSharePointGroupUsers(SharePointGroupPDto group)
		{
			return _wcfSharePointServerService.RemoveSharePointGroupUsers(group);
		}

		public StatusPDto UpdateSharePointGroupRoles(SharePointGroupPDto group)
		{
			return _wcfSharePointServerService.UpdateSharePointGroupRoles(group);
		}

		public SharePointUserListPDto GetSharePointSiteUsers(SharePointSitePDto site)
		{
			return _wcfSharePointServerService.GetSharePointSiteUsers(site);
		}

		#region IDisposable Members

		/// <summary>
		/// Closes the client, if ConnectTo opened one.
		/// </summary>
		public void Dispose()
		{
			// Close on a faulted channel throws, and this and any other exception from Close is
			// discarded, so Dispose itself never throws.
			try
			{
				// The null check covers Dispose without ConnectTo; the state check makes a
				// repeated Dispose do nothing.
				if (_wcfSharePointServerService != null && _wcfSharePointServerService.State != CommunicationState.Closed)
				{
					_wcfSharePointServerService.Close();
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion
	}
}
