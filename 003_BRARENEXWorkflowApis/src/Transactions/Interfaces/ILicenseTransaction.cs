using System;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Virtualization;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for license key set, activation, deactivation, status and upgrade, keyed by server
    /// GUID and IP.
    /// </summary>
    public interface ILicenseTransaction : IDisposable
    {
        LicenseDto SetLicenseKey(LicenseDto licenseDto);
        LicenseDto ActivateLicenseKey(LicenseDto licenseDto);

        /// <summary>
        /// Deactivation and upgrade need both the server GUID and IP.
        /// </summary>
        StatusDto DeActivateLicenseKey(string serverGuid,string serverIP);
        LicenseDto GetLicenseDetail(string serverGuid);
        StatusDto CheckServerLisenceStatus(CheckLicenseDto checkLicenseDto);
        StatusDto UpgradeLicense(string serverIp, string serverGuid);
        LicenseDto GetMailServerInfo(DtoValueBase<string> mailServerType);

        /// <summary>
        /// The modules the licence entitles the user to (none when the licence service refuses).
        /// </summary>
        EntitlementsDto GetEntitlements(int userId);

        /// <summary>
        /// Refuses (throws) unless the pool's licence holds the service.
        /// </summary>
        void CheckServiceAdded(int poolId, int service);

        /// <summary>
        /// The organization's licence: how many activities (jobs) it may run at once.
        /// </summary>
        LicenseDto GetActivityLicense(int organizationId);

        /// <summary>
        /// The licence service's tags of a product's Skype response queues: made (the answer carries the tag's
        /// Id), removed and renamed; a refusal is answered with its Error.
        /// </summary>
        TagDto CreateSkypeQueueTag(TagDto tag);

        TagDto DeleteSkypeQueueTag(TagDto tag);

        TagDto UpdateTag(UpdateSkypeQueueTag tag);

        /// <summary>
        /// The organization's Skype user licences, asked of the licence service for a new user; refused (thrown)
        /// unless the licence holds one.
        /// </summary>
        OrganizationLicenseDetailsDto ValidateSkypeUser(Models.Skype.SkypeUserDto skypeUser);

        /// <summary>
        /// The Skype user licences of the organization (its licence id); none when the licence service refuses.
        /// </summary>
        OrganizationLicenseDetailsDto GetOrganizationLicenseDetails(System.Guid organizationObjectGuid);

        /// <summary>
        /// Refuses (throws) a bulk list of users the organization's licences do not hold.
        /// </summary>
        void ValidateBulkSkypeUsers(Models.Skype.SkypeBulkUsersFeasibilityDto input, System.Collections.Generic.List<string> sipDomains, OrganizationLicenseDetailsDto licenseDetails);

        /// <summary>
        /// The state (Constants.LicenseStatus) of the organization's online or other user licence.
        /// </summary>
        int GetUserStatus(System.Guid organizationObjectGuid, bool isOnlineUser);

        /// <summary>
        /// The organization's peer-to-peer or other user licences; refused (thrown) when the licence service refuses.
        /// </summary>
        BRARENEX.DAL.Entities.OrganizationLicenseDetail GetLicenseDetails(System.Guid organizationObjectGuid, bool isP2P);

        /// <summary>
        /// The licence counts a resources sync loaded: the organizations' and those with a licence left to give.
        /// </summary>
        System.Collections.Generic.List<BRARENEX.DAL.Entities.OrganizationLicenseDetail> OrganizationLicenses { get; set; }
        System.Collections.Generic.List<BRARENEX.DAL.Entities.OrganizationLicenseDetail> AvailableLicenses { get; set; }

        System.Collections.Generic.List<BRARENEX.DAL.Entities.OrganizationLicenseDetail> GetAllOrganizationLicenses();
        System.Collections.Generic.List<BRARENEX.DAL.Entities.OrganizationLicenseDetail> GetLicenseByOrgId(int organizationId);
        System.Collections.Generic.List<BRARENEX.DAL.Entities.OrganizationLicenseDetail> GetAvailableLicenses();
    
        System.Collections.Generic.Dictionary<string, string> GetServerLicenseCheckDict(string platform);

        ServerResourceLicenseDto CheckAvailableServerResource(int organizationId, int resourceId);

        System.Collections.Generic.List<OrgResourceServiceDto> GetOrgResourceServices(int organizationId, int apiUserId);
    }

}
