namespace BRARENEX.Provisioning.Endpoints.SharePointServerService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SharePointServerServiceClient : System.ServiceModel.ClientBase<BRARENEX.Provisioning.Endpoints.SharePointServerService.ISharePointServerService>, BRARENEX.Provisioning.Endpoints.SharePointServerService.ISharePointServerService {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SharePointServerServiceClient() {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SharePointServerServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SharePointServerServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SharePointServerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SharePointServerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckConnectivity(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto) {
            return base.Channel.CheckConnectivity(sharePointSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto) {
            return base.Channel.CheckConnectivityAsync(sharePointSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto GetSharePointWebApplications(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto) {
            return base.Channel.GetSharePointWebApplications(sharePointSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto> GetSharePointWebApplicationsAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto) {
            return base.Channel.GetSharePointWebApplicationsAsync(sharePointSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto GetSharePointWebTemplates(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocalePDto locale) {
            return base.Channel.GetSharePointWebTemplates(locale);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto> GetSharePointWebTemplatesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocalePDto locale) {
            return base.Channel.GetSharePointWebTemplatesAsync(locale);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto GetSharePointLocales(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto) {
            return base.Channel.GetSharePointLocales(sharePointSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto> GetSharePointLocalesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto) {
            return base.Channel.GetSharePointLocalesAsync(sharePointSettingsPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto CreateSharePointSite(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto) {
            return base.Channel.CreateSharePointSite(sitePDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto> CreateSharePointSiteAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto) {
            return base.Channel.CreateSharePointSiteAsync(sitePDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto GetSharePointSiteRoles(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto) {
            return base.Channel.GetSharePointSiteRoles(sitePDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto> GetSharePointSiteRolesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto) {
            return base.Channel.GetSharePointSiteRolesAsync(sitePDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateSharePointSubSite(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto) {
            return base.Channel.CreateSharePointSubSite(sitePDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateSharePointSubSiteAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto) {
            return base.Channel.CreateSharePointSubSiteAsync(sitePDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto AddSharePointUser(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user) {
            return base.Channel.AddSharePointUser(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto> AddSharePointUserAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user) {
            return base.Channel.AddSharePointUserAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto AddSharePointSiteGroup(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.AddSharePointSiteGroup(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto> AddSharePointSiteGroupAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.AddSharePointSiteGroupAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto GetSharePointSiteGroups(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site) {
            return base.Channel.GetSharePointSiteGroups(site);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto> GetSharePointSiteGroupsAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site) {
            return base.Channel.GetSharePointSiteGroupsAsync(site);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto GetSharePointGroupUsers(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.GetSharePointGroupUsers(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto> GetSharePointGroupUsersAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.GetSharePointGroupUsersAsync(group);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto GetSharePointGroupRoles(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.GetSharePointGroupRoles(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto> GetSharePointGroupRolesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.GetSharePointGroupRolesAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointSite(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto sitePDto) {
            return base.Channel.DeleteSharePointSite(sitePDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointSiteAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto sitePDto) {
            return base.Channel.DeleteSharePointSiteAsync(sitePDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointSubSite(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto sitePDto) {
            return base.Channel.DeleteSharePointSubSite(sitePDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointSubSiteAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto sitePDto) {
            return base.Channel.DeleteSharePointSubSiteAsync(sitePDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSharePointUser(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user) {
            return base.Channel.UpdateSharePointUser(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSharePointUserAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user) {
            return base.Channel.UpdateSharePointUserAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto GetSharePointUserRoles(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user) {
            return base.Channel.GetSharePointUserRoles(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto> GetSharePointUserRolesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user) {
            return base.Channel.GetSharePointUserRolesAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointUser(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto user) {
            return base.Channel.DeleteSharePointUser(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointUserAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto user) {
            return base.Channel.DeleteSharePointUserAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointGroup(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.DeleteSharePointGroup(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointGroupAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.DeleteSharePointGroupAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddSharePointGroupUsers(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.AddSharePointGroupUsers(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddSharePointGroupUsersAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.AddSharePointGroupUsersAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveSharePointGroupUsers(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.RemoveSharePointGroupUsers(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveSharePointGroupUsersAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.RemoveSharePointGroupUsersAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSharePointGroupRoles(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.UpdateSharePointGroupRoles(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSharePointGroupRolesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group) {
            return base.Channel.UpdateSharePointGroupRolesAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto GetSharePointSiteStats(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site) {
            return base.Channel.GetSharePointSiteStats(site);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto> GetSharePointSiteStatsAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site) {
            return base.Channel.GetSharePointSiteStatsAsync(site);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto GetSharePointSiteUsers(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site) {
            return base.Channel.GetSharePointSiteUsers(site);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto> GetSharePointSiteUsersAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site) {
            return base.Channel.GetSharePointSiteUsersAsync(site);
        }
    }
}
