#region Using Directive
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
#endregion

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Implements the SharePoint user operations: the users of a site, added on the site's farm with
    /// their permission levels (roles) and kept in sharepointuser; their roles, password and profile
    /// changed on the farm.
    /// </summary>
    public class SharePointUserTransaction : TransactionBase, ISharePointUserTransaction
    {
        #region Private Members
        private IEndpointsTransaction _endpoints;
        #endregion

        #region Public Members
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the user (its login, UserName) to the site with the roles given.
        /// </summary>
        public StatusDto AddSharePointUser(SharePointUserDto sharePointUserDto, ServerRoleDto serverRoleDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var site = scope.Repository<SharePointSite>().GetById(sharePointUserDto.SiteId);
                if (site == null)
                {
                    return OrganizationTransaction.Refuse(sharePointUserDto, SharePointMessages.SiteNotFound);
                }
                var users = scope.Repository<SharePointUser>();
                if (users.FirstOrDefault(u => u.SiteId == site.SPSiteId && string.Equals(u.UserName, sharePointUserDto.UserName, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    return OrganizationTransaction.Refuse(sharePointUserDto, string.Format(SharePointMessages.UserExists, sharePointUserDto.UserName));
                }
                var role = serverRoleDetails?.SharePointRoleSettings != null ? serverRoleDetails : ServerRole(site.ServerRoleId);
                if (role?.SharePointRoleSettings == null)
                {
                    return OrganizationTransaction.Refuse(sharePointUserDto, SharePointMessages.NotASharePointRole);
                }
                using (var endpoint = Endpoints.GetSharePointServerEndpoint(role.ServerIp))
                {
                    var added = endpoint.AddSharePointUser(SharePointSiteTransaction.Settings(role, new SharePointUserPDto
                    {
                        SiteUrl = site.SiteUrl,
                        LoginName = sharePointUserDto.UserName,
                        DisplayName = sharePointUserDto.DisplayName,
                        Email = sharePointUserDto.UserEmailAddress ?? sharePointUserDto.UserName,
                        Password = sharePointUserDto.UserPassword,
                        Roles = RoleNames(sharePointUserDto.SharePointRoles)
                    }));
                    if (added == null || !added.IsSucceed)
                    {
                        return OrganizationTransaction.Refuse(sharePointUserDto, added?.StatusMessage ?? Messages.Failure);
                    }
                }
                var user = new SharePointUser
                {
                    UserName = sharePointUserDto.UserName,
                    DisplayName = sharePointUserDto.DisplayName,
                    UserEmailAddress = sharePointUserDto.UserEmailAddress,
                    UserLogin = sharePointUserDto.UserName,
                    SiteId = site.SPSiteId,
                    OrganizationId = site.OrganizationId,
                    OwnerId = site.OwnerId,
                    ServerRoleId = site.ServerRoleId,
                    AddedBy = sharePointUserDto.ApiUserId
                };
                users.Insert(user);
                site.TotalSiteUsers++;
                scope.Repository<SharePointSite>().Update(site);
                scope.Commit();
                sharePointUserDto.SPUserId = user.SPUserId;
                sharePointUserDto.SiteUrl = site.SiteUrl;
                sharePointUserDto.UserPassword = null;
                sharePointUserDto.IsSuccess = true;
                sharePointUserDto.Message = Messages.AddedSuccessfully;
                return sharePointUserDto;
            }
        }

        /// <summary>
        /// The users of a site, filtered by name and paged.
        /// </summary>
        public SharePointUserListDto GetAllSharePointUsers(SharePointUserSearchDto searchDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var users = scope.Repository<SharePointUser>().Where(u => u.SiteId == searchDetails.SPSiteId
                                                                         && (OrganizationTransaction.Matches(u.UserName, searchDetails.UserName) || OrganizationTransaction.Matches(u.DisplayName, searchDetails.UserName)))
                    .OrderBy(u => u.UserName).ToList();
                var page = searchDetails.PageSize > 0 ? users.Skip(Math.Max(searchDetails.CurrentPage - 1, 0) * searchDetails.PageSize).Take(searchDetails.PageSize) : users;
                return new SharePointUserListDto { IsSuccess = true, SPUsers = page.Select(ToDto).ToList(), TotalRecords = users.Count };
            }
        }

        /// <summary>
        /// The user kept with the id, or null.
        /// </summary>
        public SharePointUserDto GetSharePointUserDetails(int sharePointUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<SharePointUser>().GetById(sharePointUserId);
                return user == null ? null : ToDto(user);
            }
        }

        /// <summary>
        /// Takes the user off the site on the farm, then drops its row.
        /// </summary>
        public StatusDto DeleteSharePointUser(SharePointUserDeleteDto deleteDto)
        {
            return OnFarm(deleteDto.SPUserId, (endpoint, role, site, user) =>
            {
                var deleted = endpoint.DeleteSharePointUser(SharePointSiteTransaction.Settings(role, new SharePointUserDeletePDto { SiteUrl = site.SiteUrl, LoginName = user.UserName }));
                if (deleted == null || !deleted.IsSucceed)
                {
                    return OrganizationTransaction.Refused(deleted?.StatusMessage ?? Messages.Failure);
                }
                using (var scope = new UnitOfWorkScope())
                {
                    scope.Repository<SharePointUser>().Delete(user);
                    site.TotalSiteUsers = Math.Max(site.TotalSiteUsers - 1, 0);
                    scope.Repository<SharePointSite>().Update(site);
                    scope.Commit();
                }
                return new StatusDto { IsSuccess = true, Message = SharePointMessages.UserDeleted };
            });
        }

        /// <summary>
        /// The permission levels the user holds on its site.
        /// </summary>
        public SharePointRoleListDto GetSharePointUserRoles(SharePointUserDto sharePointUserDto)
        {
            var roles = new SharePointRoleListDto { SharePointRoles = new List<SharePointRoleDto>() };
            var status = OnFarm(sharePointUserDto.SPUserId, (endpoint, role, site, user) =>
            {
                var held = endpoint.GetSharePointUserRoles(SharePointSiteTransaction.Settings(role, new SharePointUserPDto { SiteUrl = site.SiteUrl, LoginName = user.UserName }));
                roles.SharePointRoles = (held?.Roles ?? new Dictionary<string, string>()).Select(r => new SharePointRoleDto { RoleName = r.Key, Description = r.Value }).ToList();
                return new StatusDto { IsSuccess = held != null && held.IsSucceed, Message = held?.StatusMessage };
            });
            roles.IsSuccess = status.IsSuccess;
            roles.ErrorCode = status.ErrorCode;
            roles.Message = status.Message;
            return roles;
        }

        /// <summary>
        /// Gives the user the permission levels given on its site, in place of those it held.
        /// </summary>
        public StatusDto UpdateSharePointUser(SharePointUserDto sharePointUserDto)
        {
            return OnFarm(sharePointUserDto.SPUserId, (endpoint, role, site, user) => Updated(endpoint.UpdateSharePointUser(SharePointSiteTransaction.Settings(role, new SharePointUserPDto
            {
                SiteUrl = site.SiteUrl,
                LoginName = user.UserName,
                Roles = RoleNames(sharePointUserDto.SharePointRoles)
            }))));
        }

        public StatusDto ChangeSharePointUserPassword(SharePointUserDto sharePointUserDto)
        {
            return OnFarm(sharePointUserDto.SPUserId, (endpoint, role, site, user) => Updated(endpoint.UpdateSharePointUser(SharePointSiteTransaction.Settings(role, new SharePointUserPDto
            {
                SiteUrl = site.SiteUrl,
                LoginName = user.UserName,
                Password = sharePointUserDto.UserPassword
            }))));
        }

        /// <summary>
        /// Changes the user's display name on the farm and in its row.
        /// </summary>
        public StatusDto UpdateSharePointUserProperties(SharePointGeneralProfileDto userProfileDto)
        {
            return OnFarm(userProfileDto.SPUserId, (endpoint, role, site, user) =>
            {
                var status = Updated(endpoint.UpdateSharePointUser(SharePointSiteTransaction.Settings(role, new SharePointUserPDto
                {
                    SiteUrl = site.SiteUrl,
                    LoginName = user.UserName,
                    DisplayName = userProfileDto.GeneralProfile?.DisplayName
                })));
                if (status.IsSuccess && userProfileDto.GeneralProfile?.DisplayName != null)
                {
                    using (var scope = new UnitOfWorkScope())
                    {
                        user.DisplayName = userProfileDto.GeneralProfile.DisplayName;
                        scope.Repository<SharePointUser>().Update(user);
                        scope.Commit();
                    }
                }
                return status;
            });
        }

        public SharePointGeneralProfileDto GetSharePointUserProperties(SharePointGeneralProfileDto userProfileDto)
        {
            var user = GetSharePointUserDetails(userProfileDto.SPUserId);
            if (user == null)
            {
                return OrganizationTransaction.Refuse(userProfileDto, SharePointMessages.UserNotFound);
            }
            userProfileDto.SiteId = user.SiteId;
            userProfileDto.UserName = user.UserName;
            userProfileDto.OrganizationId = user.OrganizationId;
            userProfileDto.ServerRoleId = user.ServerRoleId;
            userProfileDto.GeneralProfile = new UserGeneralProfileDto { DisplayName = user.DisplayName };
            userProfileDto.IsSuccess = true;
            return userProfileDto;
        }

        /// <summary>
        /// The users of the organization's other sites, which can be added to this one.
        /// </summary>
        public ActiveDirectoryUsersListDto GetExistingSharePointUsers(ExistingSharePointUserDto orgDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var users = scope.Repository<SharePointUser>().Where(u => u.OrganizationId == orgDto.OrganizationId).ToList();
                var onSite = new HashSet<string>(users.Where(u => u.SiteId == orgDto.SiteId).Select(u => u.UserName), StringComparer.OrdinalIgnoreCase);
                return new ActiveDirectoryUsersListDto
                {
                    IsSuccess = true,
                    Users = users.Where(u => !onSite.Contains(u.UserName)).GroupBy(u => u.UserName, StringComparer.OrdinalIgnoreCase)
                        .Select(g => new ActiveDirectoryUserDto { UserName = g.Key, UserLogin = g.Key, UserPrincipalName = g.Key, DisplayName = g.First().DisplayName }).ToList()
                };
            }
        }

        #endregion

        #region The users' actions' forms

        public Task<int> SaveSharePointUser(SharePointUserDto sharePointUserDto, int siteId, int apiUserId)
        {
            SharePointSite site;
            using (var scope = new UnitOfWorkScope())
            {
                site = scope.Repository<SharePointSite>().GetById(siteId);
            }
            if (site == null)
            {
                return Code(TransactionStatus.NotFound);
            }
            sharePointUserDto.SiteId = siteId;
            sharePointUserDto.OrganizationId = site.OrganizationId;
            sharePointUserDto.ApiUserId = sharePointUserDto.AddedBy = apiUserId;
            var status = AddSharePointUser(sharePointUserDto, ServerRole(site.ServerRoleId));
            return status.Message == string.Format(SharePointMessages.UserExists, sharePointUserDto.UserName) ? Code(TransactionStatus.DataDuplication) : Code(status);
        }

        public Task<dynamic> GetSharePointUserDetailsTransaction(int sharePointUserId, int siteId)
        {
            return Task.FromResult<dynamic>(new TransactionResultDto { ResultCode = TransactionStatus.Success, Result = UserOfSite(siteId, sharePointUserId) });
        }

        public Task<dynamic> GetSharePointUsersList(int siteId, SharePointUserSearchDto searchDto)
        {
            searchDto = searchDto ?? new SharePointUserSearchDto();
            searchDto.SPSiteId = siteId;
            var users = GetAllSharePointUsers(searchDto);
            return Task.FromResult<dynamic>(new TransactionListResultDto
            {
                TResult = new TransactionResultDto { ResultCode = TransactionStatus.Success, Result = users.SPUsers },
                DisplayCriteria = searchDto,
                TotalRecords = users.TotalRecords
            });
        }

        public Task<int> RemoveSharePointUser(int sharePointUserId, int siteId)
        {
            var user = UserOfSite(siteId, sharePointUserId);
            return user == null ? Code(TransactionStatus.NotFound)
                : Code(DeleteSharePointUser(new SharePointUserDeleteDto { SPUserId = sharePointUserId, OrganizationId = user.OrganizationId, OwnerId = user.OwnerId, UserName = user.UserName }));
        }

        public Task<IList<SharePointRoleDto>> GetSharePointUserRoles(int siteId, int sharePointUserId)
        {
            var user = UserOfSite(siteId, sharePointUserId);
            return Task.FromResult(user == null ? new List<SharePointRoleDto>() : GetSharePointUserRoles(user).SharePointRoles);
        }

        public Task<int> UpdateSharePointUserRoles(int siteId, int sharePointUserId, IList<SharePointRoleDto> roles)
        {
            var user = UserOfSite(siteId, sharePointUserId);
            if (user == null)
            {
                return Code(TransactionStatus.NotFound);
            }
            user.SharePointRoles = roles;
            return Code(UpdateSharePointUser(user));
        }

        public Task<int> ChangePassword(int sharePointUserId, int siteId, string newPassword, bool isOverrideAdminResetRestriction)
        {
            var user = UserOfSite(siteId, sharePointUserId);
            if (user == null)
            {
                return Code(TransactionStatus.NotFound);
            }
            using (var scope = new UnitOfWorkScope())
            {
                var site = scope.Repository<SharePointSite>().GetById(siteId);
                if (!isOverrideAdminResetRestriction && string.Equals(site?.SiteLoginName, user.UserName, StringComparison.OrdinalIgnoreCase))
                {
                    return Code(TransactionStatus.BadRequest);
                }
            }
            user.UserPassword = newPassword;
            return Code(ChangeSharePointUserPassword(user));
        }

        public Task<int> UpdateProfileProperties(SharePointGeneralProfileDto userProfileDto, int sharePointUserId, int siteId)
        {
            if (UserOfSite(siteId, sharePointUserId) == null)
            {
                return Code(TransactionStatus.NotFound);
            }
            userProfileDto.SPUserId = sharePointUserId;
            userProfileDto.SiteId = siteId;
            return Code(UpdateSharePointUserProperties(userProfileDto));
        }

        public Task<dynamic> GetUserGeneralProfileDtail(int siteId, int sharePointUserId)
        {
            var profile = UserOfSite(siteId, sharePointUserId) == null ? null
                : GetSharePointUserProperties(new SharePointGeneralProfileDto { SPUserId = sharePointUserId, SiteId = siteId });
            return Task.FromResult<dynamic>(new TransactionListResultDto
            {
                TResult = new TransactionResultDto { ResultCode = profile != null && profile.IsSuccess ? TransactionStatus.Success : TransactionStatus.NotFound, Result = profile },
                TotalRecords = profile == null ? 0 : 1
            });
        }

        /// <summary>
        /// The caller (its id and role) is the one the action has checked.
        /// </summary>
        public Task<dynamic> GetExistingSharePointUsersList(int siteId, int apiUserId, EnumRole role)
        {
            SharePointSite site;
            using (var scope = new UnitOfWorkScope())
            {
                site = scope.Repository<SharePointSite>().GetById(siteId);
            }
            var users = site == null ? null
                : GetExistingSharePointUsers(new ExistingSharePointUserDto { SiteId = siteId, OrganizationId = site.OrganizationId, OwnerId = site.OwnerId, ServerRoleId = site.ServerRoleId });
            return Task.FromResult<dynamic>(new TransactionResultDto { ResultCode = users == null ? TransactionStatus.NotFound : TransactionStatus.Success, Result = users?.Users });
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The user kept with the id on that site, or null.
        /// </summary>
        private SharePointUserDto UserOfSite(int siteId, int sharePointUserId)
        {
            var user = GetSharePointUserDetails(sharePointUserId);
            return user != null && user.SiteId == siteId ? user : null;
        }

        /// <summary>
        /// The status's code: done, or what refused it (an unknown site or user, a role that is no SharePoint role, the farm).
        /// </summary>
        private static Task<int> Code(StatusDto status)
        {
            return Code(status.IsSuccess ? TransactionStatus.Success
                : status.Message == SharePointMessages.SiteNotFound || status.Message == SharePointMessages.UserNotFound ? TransactionStatus.NotFound
                : status.Message == SharePointMessages.NotASharePointRole ? TransactionStatus.Failed : TransactionStatus.UnknownError);
        }

        private static Task<int> Code(TransactionStatus status)
        {
            return Task.FromResult((int)status);
        }

        private ServerRoleDto ServerRole(int serverRoleId)
        {
            return ResolveType<IServersTransaction>().GetServerRoleDetails(serverRoleId);
        }

        /// <summary>
        /// Runs the change on the farm of the user's site; refuses an unknown user or site.
        /// </summary>
        private StatusDto OnFarm(int sharePointUserId, Func<Provisioning.Endpoints.Interfaces.ISharePointServerEndpoint, ServerRoleDto, SharePointSite, SharePointUser, StatusDto> change)
        {
            SharePointUser user;
            SharePointSite site;
            using (var scope = new UnitOfWorkScope())
            {
                user = scope.Repository<SharePointUser>().GetById(sharePointUserId);
                site = user == null ? null : scope.Repository<SharePointSite>().GetById(user.SiteId);
            }
            if (user == null || site == null)
            {
                return OrganizationTransaction.Refused(SharePointMessages.UserNotFound);
            }
            var role = ServerRole(site.ServerRoleId);
            if (role?.SharePointRoleSettings == null)
            {
                return OrganizationTransaction.Refused(SharePointMessages.NotASharePointRole);
            }
            using (var endpoint = Endpoints.GetSharePointServerEndpoint(role.ServerIp))
            {
                return change(endpoint, role, site, user);
            }
        }

        private static StatusDto Updated(Common.Provisioning.Dtos.StatusPDto status)
        {
            return status != null && status.IsSucceed ? new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully } : OrganizationTransaction.Refused(status?.StatusMessage ?? Messages.Failure);
        }

        private static List<string> RoleNames(IList<SharePointRoleDto> roles)
        {
            return (roles ?? new List<SharePointRoleDto>()).Where(r => !string.IsNullOrWhiteSpace(r.RoleName)).Select(r => r.RoleName).ToList();
        }

        private static SharePointUserDto ToDto(SharePointUser user)
        {
            return new SharePointUserDto
            {
                SPUserId = user.SPUserId,
                UserName = user.UserName,
                DisplayName = user.DisplayName,
                UserEmailAddress = user.UserEmailAddress,
                UserLogin = user.UserLogin,
                SiteId = user.SiteId,
                OrganizationId = user.OrganizationId,
                OwnerId = user.OwnerId,
                ServerRoleId = user.ServerRoleId,
                IsSuccess = true
            };
        }

        #endregion
    }
}
