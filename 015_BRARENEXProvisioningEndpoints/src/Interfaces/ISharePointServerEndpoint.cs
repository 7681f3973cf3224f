using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    /// <summary>
    /// this contract holds all the service operations exposed by SharePoint Server class.
    /// </summary>
    public interface ISharePointServerEndpoint : IDisposable
    {
        /// <summary>
        /// this method connects to service endpoint.
        /// </summary>
        /// <param name="serviceDetail">object contains service endpoint settings. endpoint could be replicated, external or local.</param>
        void ConnectTo(ServiceDetailDto serviceDetail);

        /// <summary>
        /// establishes a connection with the given SharePoint Server and checks if powershells exist.
        /// </summary>
        /// <param name="sharePointSettingsPDto">server side settings object.</param>
        /// <returns>success or failure.</returns>
        StatusPDto CheckConnectivity(SharePointServerSettingsPDto sharePointSettingsPDto);

        /// <summary>
        /// gets a list of SharePoint web applications exists on SharePoint Server
        /// </summary>
        /// <param name="sharePointSettingsPDto">server side settings object.</param>
        /// <returns>object contains a list of web applications.</returns>
        SharePointWebApplicationListPDto GetSharePointWebApplications(SharePointServerSettingsPDto sharePointSettingsPDto);

        /// <summary>
        /// gets a list of pre defined SharePoint web site templates.
        /// </summary>
        /// <param name="locale">localization identity.</param>
        /// <returns>object contains a list of web site templates.</returns>
        SharePointWebTemplateListPDto GetSharePointWebTemplates(SharePointLocalePDto locale);

        /// <summary>
        /// gets a list of localizations
        /// </summary>
        /// <param name="sharePointSettingsPDto">server side settings object.</param>
        /// <returns>object contains a list of localizations avaialble in a deployment.</returns>
        SharePointLocaleListPDto GetSharePointLocales(SharePointServerSettingsPDto sharePointSettingsPDto);

        /// <summary>
        /// create a new site collection on SharePoint Server
        /// </summary>
        /// <param name="sitePDto">object contains parameters for creating a new site.</param>
        /// <returns>SharePoint Site object.</returns>
        SharePointSitePDto CreateSharePointSite(SharePointSitePDto sitePDto);

        /// <summary>
        /// Gets a list of roles for a site collection
        /// </summary>
        /// <param name="sitePDto">SharePoint Site object</param>
        /// <returns>object contains role list.</returns>
        SharePointRoleListPDto GetSharePointSiteRoles(SharePointSitePDto sitePDto);

        /// <summary>
        /// create a new sub site under the site collection on SharePoint server
        /// </summary>
        /// <param name="sitePDto">object contains parameters for creating a new site.</param>
        /// <returns>success, failure.</returns>
        StatusPDto CreateSharePointSubSite(SharePointSitePDto sitePDto);

        /// <summary>
        /// creates a new user in SharePoint Server.
        /// </summary>
        /// <param name="user">user object contains parameters for creting a new user</param>
        /// <returns>selective user object fileds updated with values</returns>
        SharePointUserPDto AddSharePointUser(SharePointUserPDto user);

        /// <summary>
        /// creates a new group for a given SharePoint site stats
        /// </summary>
        /// <param name="group">group object contains parameter for creating a new group.</param>
        /// <returns>group object with the generated id of the new group.</returns>
        SharePointGroupPDto AddSharePointSiteGroup(SharePointGroupPDto group);

        /// <summary>
        /// gets a list of groups for a given SharePoint site collection
        /// </summary>
        /// <param name="site">object contains parameters for a SharePoint site.</param>
        /// <returns>object contains a list of groups created for a site.</returns>
        SharePointGroupListPDto GetSharePointSiteGroups(SharePointSitePDto site);

        /// <summary>
        /// gets a list of users exists in a group
        /// </summary>
        /// <param name="group">group object contains parameters for a SharePoint Group.</param>
        /// <returns>object contains a list of users exists in a site.</returns>
        SharePointUserListPDto GetSharePointGroupUsers(SharePointGroupPDto group);

        /// <summary>
        /// gets a list of roles for a given SharePoint group.
        /// </summary>
        /// <param name="group">group object contains parameters for a SharePoint Group.</param>
        /// <returns>object contains a list of roles.</returns>
        SharePointRoleListPDto GetSharePointGroupRoles(SharePointGroupPDto group);

        /// <summary>
        /// deletes a site collection from SharePoint Servers.
        /// </summary>
        /// <param name="sitePDto">object contains site details.</param>
        /// <returns>success or failure</returns>
        StatusPDto DeleteSharePointSite(SharePointSiteDeletePDto sitePDto);

        /// <summary>
        /// deletes an inner site from a given site collection.
        /// </summary>
        /// <param name="sitePDto">object contains site details.</param>
        /// <returns>success or failure</returns>
        StatusPDto DeleteSharePointSubSite(SharePointSiteDeletePDto sitePDto);

        /// <summary>
        /// update sharepoint user.
        /// </summary>
        /// <param name="user">user object contains user fields</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateSharePointUser(SharePointUserPDto user);

        /// <summary>
        /// gets a list of roles a user exists in.
        /// </summary>
        /// <param name="user">SharePoint user object.</param>
        /// <returns>object contains a list of roles.</returns>
        SharePointRoleListPDto GetSharePointUserRoles(SharePointUserPDto user);

        /// <summary>
        /// deletes a user from SharePoint server under a given SharePoint Site.
        /// </summary>
        /// <param name="user">SharePoint user object.</param>
        /// <returns>success or failure.</returns>
        StatusPDto DeleteSharePointUser(SharePointUserDeletePDto user);

        /// <summary>
        /// deletes a group from a given SharePoint site.
        /// </summary>
        /// <param name="group">SharePoint group object.</param>
        /// <returns>success or failure.</returns>
        StatusPDto DeleteSharePointGroup(SharePointGroupPDto group);

        /// <summary>
        /// adds users to a given group.
        /// </summary>
        /// <param name="group">group object contains a list of users needs to be associated.</param>
        /// <returns>success or failure.</returns>
        StatusPDto AddSharePointGroupUsers(SharePointGroupPDto group);

        /// <summary>
        /// removes users from a given SharePoint group.
        /// </summary>
        /// <param name="group">group object contains a list of users needs to be dissociated.</param>
        /// <returns>success or failure.</returns>
        StatusPDto RemoveSharePointGroupUsers(SharePointGroupPDto group);

        /// <summary>
        /// updates roles for a given SharePoint group.
        /// </summary>
        /// <param name="group">object contains list of roles.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateSharePointGroupRoles(SharePointGroupPDto group);

        /// <summary>
        /// gets a SharePoint Site details with web, site, user, group counts.
        /// </summary>
        /// <param name="sitePDto">SharePoint Site object.</param>
        /// <returns>contains site statistics.</returns>
        SharePointSiteDetailPDto GetSharePointSiteStats(SharePointSitePDto sitePDto);

        /// <summary>
        /// gets a list of users exists in a SharePoint site.
        /// </summary>
        /// <param name="site">object contains SharePoint site paramters.</param>
        /// <returns>object contains a list of users.</returns>
        SharePointUserListPDto GetSharePointSiteUsers(SharePointSitePDto site);
    }
}
