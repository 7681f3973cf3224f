namespace BRARENEX.Provisioning.Endpoints.SharePointServerService
{
    using System;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SharePointServerService.ISharePointServerService")]
    public interface ISharePointServerService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/CheckConnectivity", ReplyAction="http://tempuri.org/ISharePointServerService/CheckConnectivityResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocalePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteUrlListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckConnectivity(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/CheckConnectivity", ReplyAction="http://tempuri.org/ISharePointServerService/CheckConnectivityResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointWebApplications", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointWebApplicationsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocalePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto))]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto GetSharePointWebApplications(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointWebApplications", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointWebApplicationsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto> GetSharePointWebApplicationsAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointWebTemplates", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointWebTemplatesResponse")]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto GetSharePointWebTemplates(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocalePDto locale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointWebTemplates", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointWebTemplatesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto> GetSharePointWebTemplatesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocalePDto locale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointLocales", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointLocalesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocalePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto))]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto GetSharePointLocales(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointLocales", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointLocalesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto> GetSharePointLocalesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto sharePointSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/CreateSharePointSite", ReplyAction="http://tempuri.org/ISharePointServerService/CreateSharePointSiteResponse")]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto CreateSharePointSite(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/CreateSharePointSite", ReplyAction="http://tempuri.org/ISharePointServerService/CreateSharePointSiteResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto> CreateSharePointSiteAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointSiteRoles", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointSiteRolesResponse")]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto GetSharePointSiteRoles(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointSiteRoles", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointSiteRolesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto> GetSharePointSiteRolesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/CreateSharePointSubSite", ReplyAction="http://tempuri.org/ISharePointServerService/CreateSharePointSubSiteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteUrlListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateSharePointSubSite(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/CreateSharePointSubSite", ReplyAction="http://tempuri.org/ISharePointServerService/CreateSharePointSubSiteResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateSharePointSubSiteAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto sitePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/AddSharePointUser", ReplyAction="http://tempuri.org/ISharePointServerService/AddSharePointUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto AddSharePointUser(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/AddSharePointUser", ReplyAction="http://tempuri.org/ISharePointServerService/AddSharePointUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto> AddSharePointUserAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/AddSharePointSiteGroup", ReplyAction="http://tempuri.org/ISharePointServerService/AddSharePointSiteGroupResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto AddSharePointSiteGroup(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/AddSharePointSiteGroup", ReplyAction="http://tempuri.org/ISharePointServerService/AddSharePointSiteGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto> AddSharePointSiteGroupAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointSiteGroups", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointSiteGroupsResponse")]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto GetSharePointSiteGroups(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointSiteGroups", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointSiteGroupsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto> GetSharePointSiteGroupsAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointGroupUsers", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointGroupUsersResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto GetSharePointGroupUsers(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointGroupUsers", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointGroupUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto> GetSharePointGroupUsersAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointGroupRoles", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointGroupRolesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto GetSharePointGroupRoles(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointGroupRoles", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointGroupRolesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto> GetSharePointGroupRolesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/DeleteSharePointSite", ReplyAction="http://tempuri.org/ISharePointServerService/DeleteSharePointSiteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteUrlListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointSite(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto sitePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/DeleteSharePointSite", ReplyAction="http://tempuri.org/ISharePointServerService/DeleteSharePointSiteResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointSiteAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto sitePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/DeleteSharePointSubSite", ReplyAction="http://tempuri.org/ISharePointServerService/DeleteSharePointSubSiteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteUrlListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointSubSite(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto sitePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/DeleteSharePointSubSite", ReplyAction="http://tempuri.org/ISharePointServerService/DeleteSharePointSubSiteResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointSubSiteAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto sitePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/UpdateSharePointUser", ReplyAction="http://tempuri.org/ISharePointServerService/UpdateSharePointUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteUrlListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSharePointUser(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/UpdateSharePointUser", ReplyAction="http://tempuri.org/ISharePointServerService/UpdateSharePointUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSharePointUserAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointUserRoles", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointUserRolesResponse")]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto GetSharePointUserRoles(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointUserRoles", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointUserRolesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto> GetSharePointUserRolesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserPDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/DeleteSharePointUser", ReplyAction="http://tempuri.org/ISharePointServerService/DeleteSharePointUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteUrlListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointUser(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/DeleteSharePointUser", ReplyAction="http://tempuri.org/ISharePointServerService/DeleteSharePointUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointUserAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/DeleteSharePointGroup", ReplyAction="http://tempuri.org/ISharePointServerService/DeleteSharePointGroupResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteUrlListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointGroup(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/DeleteSharePointGroup", ReplyAction="http://tempuri.org/ISharePointServerService/DeleteSharePointGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointGroupAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/AddSharePointGroupUsers", ReplyAction="http://tempuri.org/ISharePointServerService/AddSharePointGroupUsersResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteUrlListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddSharePointGroupUsers(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/AddSharePointGroupUsers", ReplyAction="http://tempuri.org/ISharePointServerService/AddSharePointGroupUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddSharePointGroupUsersAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/RemoveSharePointGroupUsers", ReplyAction="http://tempuri.org/ISharePointServerService/RemoveSharePointGroupUsersResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteUrlListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveSharePointGroupUsers(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/RemoveSharePointGroupUsers", ReplyAction="http://tempuri.org/ISharePointServerService/RemoveSharePointGroupUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveSharePointGroupUsersAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/UpdateSharePointGroupRoles", ReplyAction="http://tempuri.org/ISharePointServerService/UpdateSharePointGroupRolesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectorySettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteUrlListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.ActiveDirectoryOrganizationPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointServerSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebApplicationListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDeletePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointWebTemplateListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointRoleListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointLocaleListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSharePointGroupRoles(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/UpdateSharePointGroupRoles", ReplyAction="http://tempuri.org/ISharePointServerService/UpdateSharePointGroupRolesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSharePointGroupRolesAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointGroupPDto group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointSiteStats", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointSiteStatsResponse")]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto GetSharePointSiteStats(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointSiteStats", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointSiteStatsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSiteDetailPDto> GetSharePointSiteStatsAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointSiteUsers", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointSiteUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto GetSharePointSiteUsers(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISharePointServerService/GetSharePointSiteUsers", ReplyAction="http://tempuri.org/ISharePointServerService/GetSharePointSiteUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointUserListPDto> GetSharePointSiteUsersAsync(BRARENEX.Common.Provisioning.Dtos.SharePoint.SharePointSitePDto site);
    }
}
