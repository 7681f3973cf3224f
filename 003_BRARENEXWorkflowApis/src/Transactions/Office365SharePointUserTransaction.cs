/*
 * Manages SharePoint site users of Office 365 organizations by pairing a remote call through
 * Endpoints with a matching row in the local store. Adding a user first checks that the
 * organization exists and is flagged as Office 365, then resolves the Office 365 user, creates the
 * remote user, and only after that succeeds writes and commits the local record. Deleting follows
 * the same order: remote removal first, then the local delete and commit. Listing loads every
 * match, sorts it and returns one page, and an HCException from Endpoints comes back as a refused
 * result instead of propagating.
 */
using System.Linq;
using System.Dynamic;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using DynamicExpresso;
using BRARENEX.Common.Logging;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class Office365SharePointUserTransaction : Office365BaseTransaction, IOffice365SharePointUserTransaction
    {
        #region private members
        /// <summary>
        /// These fields hold whatever was last assigned through Endpoints and License; Endpoints
        /// makes the program's EndpointsTransaction when none was assigned.
        /// </summary>
        private IEndpointsTransaction endpointsTransaction;
        private ILicenseTransaction licenseTransaction;
        #endregion

        #region public members
        public IEndpointsTransaction Endpoints
        {
            get { return endpointsTransaction ?? (endpointsTransaction = new EndpointsTransaction()); }
            set { endpointsTransaction = value; }
        }
        public ILicenseTransaction License
        {
            get { return licenseTransaction; }
            set { licenseTransaction = value; }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Runs in its own scope, which is disposed before the caller opens another. A missing id
        /// and an organization with IsO365Organization false both give null, so callers cannot tell
        /// the two apart.
        /// </summary>
        private BRARENEX.DAL.Entities.Organization GetOrganization(int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<BRARENEX.DAL.Entities.Organization>().GetById(organizationId);
                return organization != null && organization.IsO365Organization ? organization : null;
            }
        }

        /// <summary>
        /// IsSuccess is always true here, and SPUserId takes the stored row's Id.
        /// </summary>
        private static Office365SharePointUserDto ToDto(BRARENEX.DAL.Models.Office365SharePointUser user)
        {
            return new Office365SharePointUserDto
            {
                IsSuccess = true, SPUserId = user.Id, Office365UserId = user.Office365UserId, UserName = user.UserName,
                DisplayName = user.DisplayName, GroupName = user.GroupName, OrganizationId = user.OrganizationId,
                SiteId = user.SiteId, SiteUrl = user.SiteUrl, OwnerId = user.OwnerId
            };
        }
        #endregion
        #region CRUD methods

        /// <summary>
        /// Add Office365SharePointUser
        /// </summary>
        public Office365SharePointUserDto AddOffice365SharePointUser(Office365SharePointUserDto sharePointUserDto)
        {
            // The refusal message is OrganizationNotFound even when the organization exists but is
            // not flagged as Office 365.
            if (GetOrganization(sharePointUserDto.OrganizationId) == null)
                return OrganizationTransaction.Refuse(sharePointUserDto, Resources.Messages.OrganizationNotFound);
            using (var scope = new UnitOfWorkScope())
            {
                // Matching on both the Office 365 id and the organization, and skipping deleted
                // users, keeps a user with the same id in another organization from being picked.
                var o365User = scope.Repository<BRARENEX.DAL.Entities.O365User>().FirstOrDefault(u => u.O365UserId == sharePointUserDto.Office365UserId
                    && u.OrganizationId == sharePointUserDto.OrganizationId && !u.IsDeleted);
                if (o365User == null)
                    return OrganizationTransaction.Refuse(sharePointUserDto, Resources.Messages.Office365UserNotFound);
                // UserPrincipalName is preferred; UserName is used only when it is null, so an
                // empty principal name is still taken.
                var userName = o365User.UserPrincipalName ?? o365User.UserName;
                try
                {
                    // The remote user is created before any local write, so an HCException returns
                    // with nothing stored. Other exception types are not caught and leave the
                    // scope without a Commit.
                    Endpoints.CreateOffice365SharePointUser(sharePointUserDto.OrganizationId, sharePointUserDto.SiteUrl, userName, sharePointUserDto.GroupName);
                }
                catch (Helpers.Exceptions.HCException ex)
                {
                    return OrganizationTransaction.Refuse(sharePointUserDto, ex.Message);
                }
                // Office365UserId and DisplayName come from the stored Office 365 user, while
                // SiteId, OwnerId and AddedBy are taken from the request as given.
                var user = scope.Repository<BRARENEX.DAL.Models.Office365SharePointUser>().Add(new BRARENEX.DAL.Models.Office365SharePointUser
                {
                    OrganizationId = sharePointUserDto.OrganizationId, SiteId = sharePointUserDto.SiteId, SiteUrl = sharePointUserDto.SiteUrl,
                    Office365UserId = o365User.O365UserId, UserName = userName, DisplayName = o365User.DisplayName,
                    GroupName = sharePointUserDto.GroupName, OwnerId = sharePointUserDto.OwnerId, AddedBy = sharePointUserDto.AddedBy
                });
                // This is the only path that commits; every earlier return leaves the scope
                // without a Commit.
                scope.Commit();
                return ToDto(user);
            }
        }

        /// <summary>
        /// Get all Office365 SPUsers
        /// </summary>
        /// <param name="searchDetails">Office365 SharePoint user search details</param>
        /// <returns>Returns Office365 SharePoint users</returns>
        public Office365SharePointUserListDto GetAllOffice365SharePointUsers(Office365SharePointUserSearchDto searchDetails)
        {
            // Runs before CurrentPage and PageSize are used in the paging arithmetic below.
            searchDetails.EnsureValidRange();
            using (var scope = new UnitOfWorkScope())
            {
                // SiteId must always match. An OrganizationId of 0 means any organization, and a
                // null or empty UserName turns off the name filter. ToList loads the whole
                // filtered, sorted set, so TotalRecords counts every match, not just one page.
                var users = scope.Repository<BRARENEX.DAL.Models.Office365SharePointUser>().Where(u => u.SiteId == searchDetails.SPSiteId
                    && (searchDetails.OrganizationId == 0 || u.OrganizationId == searchDetails.OrganizationId)
                    && (string.IsNullOrEmpty(searchDetails.UserName) || OrganizationTransaction.Matches(u.UserName, searchDetails.UserName)))
                    .OrderBy(u => u.UserName).ToList();
                return new Office365SharePointUserListDto
                {
                    IsSuccess = true, TotalRecords = users.Count,
                    SpUsers = users.Skip((searchDetails.CurrentPage - 1) * searchDetails.PageSize).Take(searchDetails.PageSize).Select(ToDto).ToList()
                };
            }
        }

        /// <summary>
        /// Method to get SharePoint user details 
        /// </summary>
        /// <param name="sharePointUserId">SharePoint user id</param>
        /// <returns>Returns SharePointUser details</returns>
        public Office365SharePointUserDto GetOffice365SharePointUserDetails(int sharePointUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<BRARENEX.DAL.Models.Office365SharePointUser>().GetById(sharePointUserId);
                // An unknown id yields an empty DTO refused with the Office365UserNotFound
                // message.
                return user == null ? OrganizationTransaction.Refuse(new Office365SharePointUserDto(), Resources.Messages.Office365UserNotFound) : ToDto(user);
            }
        }

        /// <summary>
        /// Delete Office 365 SharePoint user
        /// </summary>
        /// <returns>Returns status</returns>
        public StatusDto DeleteOffice365SharePointUser(Office365SharePointUserDeleteDto deleteDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<BRARENEX.DAL.Models.Office365SharePointUser>().GetById(deleteDto.SPUserId);
                if (user == null)
                    return OrganizationTransaction.Refused(Resources.Messages.Office365UserNotFound);
                try
                {
                    // The remote delete uses the stored OrganizationId, SiteUrl and UserName
                    // rather than request values. An HCException returns before the local delete,
                    // so the row stays.
                    Endpoints.DeleteOffice365SharePointUser(user.OrganizationId, user.SiteUrl, user.UserName);
                }
                catch (Helpers.Exceptions.HCException ex)
                {
                    return OrganizationTransaction.Refused(ex.Message);
                }
                // The local row is removed and committed only after the remote removal has
                // succeeded.
                scope.Repository<BRARENEX.DAL.Models.Office365SharePointUser>().Delete(user);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Resources.Messages.Success };
            }
        }

        #endregion
    }
}
