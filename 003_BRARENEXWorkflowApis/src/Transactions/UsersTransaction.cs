using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The panel's users (table user): accounts, their owners (the user's hierarchy runs through
    /// OwnerId up to the host), roles, profiles, billing profiles and passwords. A caller reaches
    /// the users of its account's hierarchy; the host reaches every user.
    /// </summary>
    public partial class UsersTransaction : TransactionBase, IUserTransaction
    {
        #region Fields

        private IEmailHelperTransaction _emailHelper;

        #endregion

        #region Properties

        /// <summary>
        /// Resolved from the container on first use; the setter lets callers supply their own.
        /// </summary>
        public IEmailHelperTransaction EmailHelper
        {
            get { return _emailHelper ?? (_emailHelper = ResolveType<IEmailHelperTransaction>()); }
            set { _emailHelper = value; }
        }

        #endregion

        #region Users

        public AddUserDto AddUser(AddUserDto user)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var dalUser = AutoMapper.Mapper.Map<User>(user);
                dalUser.UserId = 0;
                scope.Repository<User>().Insert(dalUser);
                scope.Commit();

                user.UserId = dalUser.UserId;
                user.IsSuccess = true;
                return user;
            }
        }

        public AddUserDto UpdateUser(AddUserDto user)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var dalUser = FindUser(scope, user.UserId);
                Update(dalUser, user, user.ModifiedBy ?? 0);
                dalUser.RoleId = user.RoleId > 0 ? user.RoleId : dalUser.RoleId;
                scope.Repository<User>().Update(dalUser);
                scope.Commit();

                user.IsSuccess = true;
                return user;
            }
        }

        public UserDto UpdateUser(UserUpdateDto user, int userId, int ownerId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var dalUser = FindReachableUser(scope, userId, ownerId);
                Update(dalUser, user, apiUserId);
                scope.Repository<User>().Update(dalUser);
                scope.Commit();

                return ToDto(scope, dalUser, false);
            }
        }

        /// <summary>
        /// A customer that now owns users of its own (not its sub-admins) sells to them: it becomes
        /// a reseller. There is no creation date to keep.
        /// </summary>
        public void UpdateParentUserRoleAndCreationDate(int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var users = scope.Repository<User>();
                var user = users.GetById(userId);
                var parent = user == null ? null : users.GetById(user.OwnerId);
                if (parent == null || parent.IsDeleted || parent.RoleId != (int)EnumRole.Customer
                    || !users.Where(u => u.OwnerId == parent.UserId && !u.IsDeleted && !u.IsSubadmin).Any())
                {
                    return;
                }

                parent.RoleId = (int)EnumRole.Reseller;
                users.Update(parent);
                scope.Commit();
            }
        }

        public StatusDto DeleteUser(int apiUserId, int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                Delete(scope, FindUser(scope, userId), apiUserId, false, false);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        /// <summary>
        /// Deletes the user (the row stays, marked deleted); unless keepLoginName, its login name
        /// is freed ("name(DEL-id)"), unless keepBillingProfiles its billing profiles go with it,
        /// and an advanced delete deletes the users below it too.
        /// </summary>
        public StatusDto DeleteUserById(int userId, int ownerId, int apiUserId, bool keepLoginName, bool keepBillingProfiles, int conditionalApiUserId, bool advanceDelete)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = FindReachableUser(scope, userId, conditionalApiUserId == 0 ? 0 : ownerId);
                var users = advanceDelete ? Descendants(scope, user.UserId).Concat(new[] { user }).ToList() : new List<User> { user };
                foreach (var item in users)
                {
                    Delete(scope, item, apiUserId, keepLoginName, keepBillingProfiles);
                }
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        public UserDto GetUserDetails(int userId, bool addRole = false)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = scope.Repository<User>().GetById(userId);
                return user == null || user.IsDeleted ? null : ToDto(scope, user, addRole);
            }
        }

        public UserDto GetUserById(int userId, int ownerId, int conditionalApiUserId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return ToDto(scope, FindReachableUser(scope, userId, conditionalApiUserId == 0 ? 0 : ownerId), false);
            }
        }

        public IList<UserRoleDto> GetUserPrimaryRoleById(List<int> userIds)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var roleIds = scope.Repository<User>().Where(u => userIds.Contains(u.UserId)).Select(u => u.RoleId).ToList();
                var roles = scope.Repository<UserRole>().Where(r => roleIds.Contains(r.RoleId)).ToList();
                return roleIds.Select(id => roles.FirstOrDefault(r => r.RoleId == id)).Where(r => r != null)
                    .Select(r => AutoMapper.Mapper.Map<UserRoleDto>(r)).ToList();
            }
        }

        /// <summary>
        /// The users (not deleted) matching the search: OwnerId limits them to that owner's own
        /// users, ExactNameMatch to the name as given (else names containing it).
        /// </summary>
        public UsersDto GetAllUsers(UsersSearchDto user)
        {
            return GetAllUsers(user, 0, 0);
        }

        /// <summary>
        /// As GetAllUsers(search), within the users below the caller's account (every user for the
        /// host); DirectChild keeps the account's own users only.
        /// </summary>
        public UsersDto GetAllUsers(UsersSearchDto search, int ownerId, int conditionalApiUserId)
        {
            search = search ?? new UsersSearchDto();
            using (var scope = new UnitOfWorkScope(true))
            {
                var all = scope.Repository<User>().Where(u => !u.IsDeleted).ToList();
                var reached = conditionalApiUserId == 0 ? all : Descendants(all, ownerId);
                var users = reached.Where(u =>
                        (search.OwnerId == 0 || u.OwnerId == search.OwnerId)
                        && (search.DirectChild != true || u.OwnerId == ownerId)
                        && (string.IsNullOrEmpty(search.UserName) || (search.ExactNameMatch
                            ? string.Equals(u.UserName, search.UserName, StringComparison.OrdinalIgnoreCase)
                            : (u.UserName ?? "").IndexOf(search.UserName, StringComparison.OrdinalIgnoreCase) >= 0))
                        && (!search.IsDisabled.HasValue || u.IsDisabled.GetValueOrDefault() == search.IsDisabled.Value)
                        && (search.RoleId == 0 || u.RoleId == search.RoleId)
                        && (!search.CustomersOnly || u.RoleId == (int)EnumRole.Customer)
                        && (!search.StaffMembersOnly || u.IsSubadmin)
                        && Contains(u.FirstName, search.FirstName) && Contains(u.LastName, search.LastName)
                        && Contains(u.EmailAddress, search.EmailAddress))
                    .OrderBy(u => u.UserName).ToList();

                var page = search.PageSize > 0 ? users.Skip((Math.Max(search.CurrentPage, 1) - 1) * search.PageSize).Take(search.PageSize) : users;
                return new UsersDto
                {
                    Users = page.Select(u => ToDto(all, scope, u, false)).ToList(),
                    TotalRecords = users.Count,
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// True when a user (not deleted) holds the login name.
        /// </summary>
        public bool IsLoginNameAvailable(string userName)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<User>().Where(u => !u.IsDeleted && SameName(u.UserName, userName)).Any();
            }
        }

        public bool IsLegalNameAvailable(string userName)
        {
            return !IsLoginNameAvailable(userName);
        }

        public bool IsDirectChildExists(string userName, int parentId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<User>().Where(u => !u.IsDeleted && u.OwnerId == parentId && SameName(u.UserName, userName)).Any();
            }
        }

        public bool IsNotDescendant(string userName, int parentId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return Descendants(scope, parentId).Any(u => !u.IsDeleted && u.OwnerId != parentId && SameName(u.UserName, userName));
            }
        }

        public string CheckUniqueCode(string uniqueCode)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var codes = new HashSet<string>(scope.Repository<User>().GetAll().Where(u => u.UniqueCode != null).Select(u => u.UniqueCode));
                var code = uniqueCode;
                while (string.IsNullOrEmpty(code) || codes.Contains(code))
                {
                    code = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
                }
                return code;
            }
        }

        /// <summary>
        /// A user holds one role: the first of the roles given.
        /// </summary>
        public StatusDto AssignRoleToUser(AssignRole assignRole)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = FindUser(scope, assignRole.UserId);
                user.RoleId = assignRole.RoleIds.First();
                user.ModifiedBy = assignRole.ModifiedBy;
                scope.Repository<User>().Update(user);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        public StatusDto DisableUser(int userId, int ownerId, int apiUserId, bool sendDisableEmail)
        {
            var status = SetDisabled(userId, ownerId, apiUserId, true);
            if (sendDisableEmail)
            {
                EmailHelper.SendTextEmailByCodeAndUser(EnumTextTemplateCode.AccountDisabled, EnumTextTemplateType.Email, userId);
            }
            return status;
        }

        public StatusDto EnableUser(int userId, int ownerId, int apiUserId)
        {
            return SetDisabled(userId, ownerId, apiUserId, false);
        }

        public StatusDto ChangeUserPassword(int userId, int ownerId, UserChangePasswordDto password, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = FindReachableUser(scope, userId, ownerId);
                user.Password = password.Password;
                user.ModifiedBy = apiUserId;
                scope.Repository<User>().Update(user);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        /// <summary>
        /// The user becomes the host's own.
        /// </summary>
        public StatusDto ChangeOwnership(int userId)
        {
            var hostId = GetHostId();
            using (var scope = new UnitOfWorkScope())
            {
                var user = FindUser(scope, userId);
                user.OwnerId = hostId;
                scope.Repository<User>().Update(user);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        /// <summary>
        /// The user (enabled, not deleted) with the name and password, or null.
        /// </summary>
        public UserDto AuthenticateUser(string userName, string password)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = scope.Repository<User>().FirstOrDefault(u => !u.IsDeleted && u.IsDisabled.GetValueOrDefault() == 0
                                                                       && SameName(u.UserName, userName) && u.Password == password);
                return user == null ? null : ToDto(scope, user, false);
            }
        }

        /// <summary>
        /// The host's user (the one holding the host's role).
        /// </summary>
        public int GetHostId()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var host = scope.Repository<User>().Where(u => !u.IsDeleted && u.RoleId == (int)EnumRole.Msp).OrderBy(u => u.UserId).FirstOrDefault();
                return host == null ? 0 : host.UserId;
            }
        }

        public bool IsUserPrimaryAdmin(int userId, int ownerId, int conditionalApiUserId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = scope.Repository<User>().GetById(userId);
                return user != null && !user.IsDeleted && !user.IsSubadmin
                       && (conditionalApiUserId == 0 || IsInHierarchy(scope.Repository<User>().GetAll().ToList(), user, ownerId));
            }
        }

        /// <summary>
        /// Counts the users below the owner, by role.
        /// </summary>
        public StatsListDto ListStats(StatsSearchDto statsSearchDto)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var users = Descendants(scope, statsSearchDto.OwnerId).Where(u => !u.IsDeleted).ToList();
                var roles = scope.Repository<UserRole>().GetAll().ToList();
                var stats = users.GroupBy(u => u.RoleId).OrderBy(g => g.Key).Select(g => new StatsDto
                {
                    RoleName = roles.Where(r => r.RoleId == g.Key).Select(r => r.DisplayName).FirstOrDefault(),
                    Count = g.Count(),
                    TotalCount = users.Count
                }).ToList();
                return new StatsListDto { Stats = stats, TotalRecords = stats.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// Valid when a user (not deleted) signs in with the administrator and password given.
        /// </summary>
        public StatusDto VerifyAuthSettings(VerifyAuthSettingsDto settings)
        {
            var user = AuthenticateUser(settings.ADAdmin, settings.Password);
            return user == null
                ? new StatusDto { IsSuccess = false, Message = "Bad auth settings" }
                : new StatusDto { IsSuccess = true };
        }

        #endregion

        #region Billing state

        public UserBillingDetailDto GetUserBillingDetails(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = FindUser(scope, userId);
                var details = AutoMapper.Mapper.Map<UserBillingDetailDto>(user);
                details.IsSuccess = true;
                return details;
            }
        }

        public UserBillingDetailDto GetUserBillingDetailsById(int userId, int ownerId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                FindReachableUser(scope, userId, ownerId);
            }
            return GetUserBillingDetails(userId);
        }

        /// <summary>
        /// Now, when the billing status given differs from the user's; else the user's start date.
        /// </summary>
        public DateTime? UpdateBilligStatusStartDate(UserBillingDetailDto userDto)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = FindUser(scope, userDto.UserId);
                return user.BillingStatus == userDto.BillingStatus ? user.BillingStatusStartDate : DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Stores the billing status given (and when it started); answers the stored status.
        /// </summary>
        public string UpdateBilligStatus(UserBillingDetailDto userDto)
        {
            var startDate = UpdateBilligStatusStartDate(userDto);
            using (var scope = new UnitOfWorkScope())
            {
                var user = FindUser(scope, userDto.UserId);
                user.BillingStatus = userDto.BillingStatus;
                user.BillingStatusStartDate = startDate;
                scope.Repository<User>().Update(user);
                scope.Commit();
                return user.BillingStatus;
            }
        }

        /// <summary>
        /// The user's billing is active again from now.
        /// </summary>
        public StatusDto ResumeBillingCycle(int userId, int ownerId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                FindReachableUser(scope, userId, ownerId);
            }
            UpdateBilligStatus(new UserBillingDetailDto { UserId = userId, BillingStatus = "Active" });
            return new StatusDto { IsSuccess = true };
        }

        #endregion

        #region Profiles

        public StatusDto UpdateUserProfile(UserProfileDto userProfile)
        {
            using (var scope = new UnitOfWorkScope())
            {
                FindUser(scope, userProfile.UserId);
                var profiles = scope.Repository<UserProfile>();
                var profile = profiles.FirstOrDefault(p => p.UserId == userProfile.UserId) ?? new UserProfile();
                var profileId = profile.UserProfileId;
                var microsoftId = profile.MicrosoftId;
                var mpnId = profile.MPNId;
                AutoMapper.Mapper.Map(userProfile, profile);
                profile.UserProfileId = profileId;
                profile.MicrosoftId = microsoftId;
                profile.MPNId = mpnId;
                profile.ModifiedBy = userProfile.ApiUserId;
                if (profileId == 0)
                {
                    profiles.Insert(profile);
                }
                else
                {
                    profiles.Update(profile);
                }
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        public StatusDto UpdateUserProfile(UserProfileDto userProfile, int ownerId, int apiUserId, int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                FindReachableUser(scope, userId, ownerId);
            }
            userProfile.UserId = userId;
            userProfile.ApiUserId = apiUserId;
            return UpdateUserProfile(userProfile);
        }

        public StatusDto UpdateUserMicrosoftProfile(UserMicrosoftProfileDto userProfile)
        {
            using (var scope = new UnitOfWorkScope())
            {
                FindUser(scope, userProfile.UserId);
                var profiles = scope.Repository<UserProfile>();
                var profile = profiles.FirstOrDefault(p => p.UserId == userProfile.UserId) ?? new UserProfile { UserId = userProfile.UserId };
                profile.MicrosoftId = userProfile.MicrosoftId;
                profile.MPNId = userProfile.MpnId;
                profile.ModifiedBy = userProfile.ApiUserId;
                if (profile.UserProfileId == 0)
                {
                    profiles.Insert(profile);
                }
                else
                {
                    profiles.Update(profile);
                }
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        public StatusDto UpdateUserMicrosoftProfile(UserMicrosoftProfileDto userProfile, int ownerId, int apiUserId, int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                FindReachableUser(scope, userId, ownerId);
            }
            userProfile.UserId = userId;
            userProfile.ApiUserId = apiUserId;
            return UpdateUserMicrosoftProfile(userProfile);
        }

        /// <summary>
        /// The user's profile; a user without one gets its names and address from the account.
        /// </summary>
        public UserProfileDto GetUserProfileDetails(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = FindUser(scope, userId);
                var profile = scope.Repository<UserProfile>().FirstOrDefault(p => p.UserId == userId);
                var dto = profile != null
                    ? AutoMapper.Mapper.Map<UserProfileDto>(profile)
                    : new UserProfileDto { UserId = userId, FirstName = user.FirstName, LastName = user.LastName, EmailAddress = user.EmailAddress };
                dto.IsSuccess = true;
                return dto;
            }
        }

        public UserProfileDto GetUserProfileDetails(int userId, int apiUserId)
        {
            return GetUserProfileDetails(userId);
        }

        #endregion

        #region Billing profiles

        public BillingProfileDto AddBillingProfile(BillingProfileDto profile)
        {
            using (var scope = new UnitOfWorkScope())
            {
                FindUser(scope, profile.UserId);
                var dalProfile = AutoMapper.Mapper.Map<UserBillingProfile>(profile);
                dalProfile.BillingProfileId = 0;
                dalProfile.ModifiedBy = profile.ApiUserId;
                scope.Repository<UserBillingProfile>().Insert(dalProfile);
                scope.Commit();

                profile.BillingProfileId = dalProfile.BillingProfileId;
                profile.IsSuccess = true;
                return profile;
            }
        }

        public BillingProfileDto AddBillingProfile(BillingProfileDto profile, int ownerId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                FindReachableUser(scope, profile.UserId, ownerId);
            }
            profile.ApiUserId = apiUserId;
            return AddBillingProfile(profile);
        }

        public StatusDto UpdateBillingProfile(BillingProfileDto profile)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var dalProfile = FindBillingProfile(scope, profile.BillingProfileId);
                var userId = dalProfile.UserId;
                AutoMapper.Mapper.Map(profile, dalProfile);
                dalProfile.UserId = userId;
                dalProfile.ModifiedBy = profile.ApiUserId;
                scope.Repository<UserBillingProfile>().Update(dalProfile);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        public StatusDto UpdateBillingProfile(BillingProfileDto profile, int apiUserId, int billingProfileId, int ownerId)
        {
            FindReachableBillingProfile(billingProfileId, ownerId);
            profile.BillingProfileId = billingProfileId;
            profile.ApiUserId = apiUserId;
            return UpdateBillingProfile(profile);
        }

        public StatusDto ActivateDeactivateBillingProfile(int billingProfileId, bool isActivate, int modifiedBy)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var profile = FindBillingProfile(scope, billingProfileId);
                profile.IsEnabled = isActivate;
                profile.ModifiedBy = modifiedBy;
                scope.Repository<UserBillingProfile>().Update(profile);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        public StatusDto ActivateOrDeactivateBillingProfile(int billingProfileId, bool isActivate, int apiUserId, int ownerId)
        {
            FindReachableBillingProfile(billingProfileId, ownerId);
            return ActivateDeactivateBillingProfile(billingProfileId, isActivate, apiUserId);
        }

        /// <summary>
        /// The profile becomes the user's default, and the user's other profiles stop being it.
        /// </summary>
        public StatusDto SetDefaultBillingProfile(int UserId, int billingProfileId, int modifiedBy)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = FindUser(scope, UserId);
                var profiles = scope.Repository<UserBillingProfile>();
                FindBillingProfile(scope, billingProfileId);
                foreach (var profile in profiles.Where(p => p.UserId == UserId).ToList())
                {
                    profile.IsDefault = profile.BillingProfileId == billingProfileId;
                    profile.ModifiedBy = modifiedBy;
                    profiles.Update(profile);
                }
                user.BillingProfileId = billingProfileId;
                scope.Repository<User>().Update(user);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        public StatusDto UpdateDefaultBillingProfile(int billingProfileId, int apiUserId, int ownerId, int conditionalApiUserId)
        {
            var profile = FindReachableBillingProfile(billingProfileId, conditionalApiUserId == 0 ? 0 : ownerId);
            return SetDefaultBillingProfile(profile.UserId, billingProfileId, apiUserId);
        }

        public StatusDto DeleteBillingProfile(int apiUserId, int billingProfileId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var profile = FindBillingProfile(scope, billingProfileId);
                scope.Repository<UserBillingProfile>().Delete(profile);
                var user = scope.Repository<User>().GetById(profile.UserId);
                if (user != null && user.BillingProfileId == billingProfileId)
                {
                    user.BillingProfileId = 0;
                    user.ModifiedBy = apiUserId;
                    scope.Repository<User>().Update(user);
                }
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        public StatusDto DeleteBillingProfileById(int billingProfileId, int apiUserId, int ownerId, int conditionalApiUserId)
        {
            FindReachableBillingProfile(billingProfileId, conditionalApiUserId == 0 ? 0 : ownerId);
            return DeleteBillingProfile(apiUserId, billingProfileId);
        }

        public BillingProfileDto GetBillingProfileDetails(int billingProfileId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return ToDto(scope, FindBillingProfile(scope, billingProfileId));
            }
        }

        public BillingProfileDto GetBillingProfileById(int billingProfileId, int apiUserId, int ownerId)
        {
            FindReachableBillingProfile(billingProfileId, ownerId);
            return GetBillingProfileDetails(billingProfileId);
        }

        /// <summary>
        /// The billing profiles of the user searched for (all, when none), newest first.
        /// </summary>
        public BillingProfilesDto GetAllBillingProfiles(BillingProfileSearchDto profile)
        {
            return GetAllBillingProfiles(profile, 0, 0);
        }

        public BillingProfilesDto GetAllBillingProfiles(BillingProfileSearchDto profile, int ownerId, int apiUserId)
        {
            profile = profile ?? new BillingProfileSearchDto();
            using (var scope = new UnitOfWorkScope(true))
            {
                var reached = new HashSet<int>((ownerId == 0 ? scope.Repository<User>().GetAll() : Descendants(scope, ownerId).Concat(new[] { FindUser(scope, ownerId) }))
                    .Select(u => u.UserId));
                var profiles = scope.Repository<UserBillingProfile>()
                    .Where(p => reached.Contains(p.UserId) && (profile.UserId == 0 || p.UserId == profile.UserId)
                                && (profile.CreditCardTypeId == 0 || p.CreditCardTypeId == profile.CreditCardTypeId)
                                && (string.IsNullOrEmpty(profile.defaultOnly) || p.IsDefault))
                    .OrderByDescending(p => p.BillingProfileId).ToList();
                return new BillingProfilesDto
                {
                    BillingProfiles = profiles.Select(p => ToDto(scope, p)).ToList(),
                    TotalRecords = profiles.Count,
                    IsSuccess = true
                };
            }
        }

        #endregion

        #region Passwords

        /// <summary>
        /// Keeps the link's hash as a token of the user (it is checked when the link is opened)
        /// and sends the link by e-mail.
        /// </summary>
        public StatusDto PasswordConfirmation(string userName, string urlQuery)
        {
            var user = GetUserByIdentity(userName);
            if (user == null)
            {
                throw new ApiException(ExceptionType.ForgotPasswordUserNotFound, UserValidationMessage.UserNotFound);
            }

            var confirmationHash = Cryptography.Encrypt(urlQuery, GlobalConstants.Key);
            AddToken(user.UserId, confirmationHash, TimeSpan.FromDays(1));
            // the mail names the login and links the panel's forgot-password page (at the host's HostUrl setting), which
            // confirms the hash at passwords/{confirmationHash}/confirm
            var panelUrl = ResolveType<IHcConfigurationsTransaction>().GetConfigurations().FirstOrDefault(c => c.Key == "HostUrl")?.Value ?? string.Empty;
            var link = panelUrl.TrimEnd('/') + "/Auth/ForgotPassword?confirmationHash=" + Uri.EscapeDataString(confirmationHash);
            EmailHelper.SendEmail(EnumTextTemplateCode.PasswordConfirmation.ToString(), user.UserId,
                new Helper.Emails.ConfirmationMail { ItemName = user.UserName, Link = link });
            return new StatusDto { IsSuccess = true };
        }

        public UserDto GetUserByIdentity(string userName)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = scope.Repository<User>().FirstOrDefault(u => !u.IsDeleted && SameName(u.UserName, userName));
                return user == null ? null : ToDto(scope, user, false);
            }
        }

        /// <summary>
        /// The confirmed request of a new password: the user is given one, mailed to it.
        /// </summary>
        public StatusDto NewPasswordConfirmation(string userName, string urlQuery)
        {
            return ResetAndSendPasswordToUser(userName);
        }

        /// <summary>
        /// The confirmed link's token is revoked; the user gets a new access token for an hour.
        /// </summary>
        public string CreateToken(int userId, string confirmationHash)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var tokens = scope.Repository<Token>();
                foreach (var used in tokens.Where(t => t.UserId == userId && t.AuthToken == confirmationHash && !t.IsRevoked).ToList())
                {
                    used.IsRevoked = true;
                    used.RevokedAt = DateTime.UtcNow;
                    tokens.Update(used);
                }
                scope.Commit();
            }
            return AddToken(userId, Guid.NewGuid().ToString("N"), TimeSpan.FromHours(1));
        }

        /// <summary>
        /// A user who confirmed the sign-up link is enabled.
        /// </summary>
        public UserDto UpdateConfirmedUser(UserDto user)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var dalUser = FindUser(scope, user.UserId);
                dalUser.IsDisabled = 0;
                dalUser.DisabledBy = null;
                scope.Repository<User>().Update(dalUser);
                scope.Commit();
                return ToDto(scope, dalUser, false);
            }
        }

        /// <summary>
        /// A new password (upper and lower case letters, digits and a sign) is stored and sent to
        /// the user.
        /// </summary>
        public StatusDto ResetAndSendPasswordToUser(string userName)
        {
            var password = "P" + Guid.NewGuid().ToString("N").Substring(0, 10) + "#7a";
            int userId;
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<User>().FirstOrDefault(u => !u.IsDeleted && SameName(u.UserName, userName));
                if (user == null)
                {
                    throw new ApiException(ExceptionType.ForgotPasswordUserNotFound, UserValidationMessage.UserNotFound);
                }
                user.Password = password;
                scope.Repository<User>().Update(user);
                scope.Commit();
                userId = user.UserId;
            }
            EmailHelper.SendEmail(EnumTextTemplateCode.ResetUserPassword.ToString(), userId,
                new Helper.Emails.UserPassword { LoginName = userName, Password = password, ForgotPassword = false });
            return new StatusDto { IsSuccess = true };
        }

        /// <summary>
        /// The user's password, sent to it by e-mail when flag is set.
        /// </summary>
        public UserDto ReterievePassword(string userName, bool flag = true)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = scope.Repository<User>().FirstOrDefault(u => !u.IsDeleted && SameName(u.UserName, userName));
                if (user == null)
                {
                    return null;
                }
                if (flag)
                {
                    EmailHelper.SendEmail(EnumTextTemplateCode.AccountCreation.ToString(), user.UserId, new { user.UserName, user.Password });
                }
                return ToDto(scope, user, false);
            }
        }

        #endregion

        #region Helpers

        private static bool SameName(string name, string other)
        {
            return string.Equals(name, other, StringComparison.OrdinalIgnoreCase);
        }

        private static bool Contains(string value, string part)
        {
            return string.IsNullOrEmpty(part) || (value ?? "").IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The user (not deleted), or the refusal that no user has the id.
        /// </summary>
        private static User FindUser(UnitOfWorkScope scope, int userId)
        {
            var user = scope.Repository<User>().GetById(userId);
            if (user == null || user.IsDeleted)
            {
                throw new ApiException(ExceptionType.ParameterInvalidValue, "No user has the id " + userId + ".");
            }
            return user;
        }

        /// <summary>
        /// The user, when it stands in the owner's hierarchy (owner 0: any user); else the refusal.
        /// </summary>
        private static User FindReachableUser(UnitOfWorkScope scope, int userId, int ownerId)
        {
            var user = FindUser(scope, userId);
            if (!IsInHierarchy(scope.Repository<User>().GetAll().ToList(), user, ownerId))
            {
                throw new ApiException(ExceptionType.AccessDenied, "You have limited access to perform this action.");
            }
            return user;
        }

        /// <summary>
        /// True when the owner is the user itself or stands above it (following OwnerId); every
        /// user is in the hierarchy of owner 0.
        /// </summary>
        internal static bool IsInHierarchy(IList<User> users, User user, int ownerId)
        {
            if (ownerId == 0)
            {
                return true;
            }
            var seen = new HashSet<int>();
            for (var current = user; current != null && seen.Add(current.UserId); current = users.FirstOrDefault(u => u.UserId == current.OwnerId))
            {
                if (current.UserId == ownerId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The users below the owner (its own users, theirs, and so on).
        /// </summary>
        private static List<User> Descendants(UnitOfWorkScope scope, int ownerId)
        {
            return Descendants(scope.Repository<User>().GetAll().ToList(), ownerId);
        }

        private static List<User> Descendants(IList<User> users, int ownerId)
        {
            var found = new List<User>();
            var parents = new HashSet<int> { ownerId };
            var next = users.Where(u => parents.Contains(u.OwnerId) && u.UserId != ownerId).ToList();
            while (next.Count > 0)
            {
                found.AddRange(next);
                foreach (var user in next)
                {
                    parents.Add(user.UserId);
                }
                next = users.Where(u => parents.Contains(u.OwnerId) && !found.Contains(u) && u.UserId != ownerId).ToList();
            }
            return found;
        }

        private static void Update(User dalUser, UserUpdateDto user, int modifiedBy)
        {
            dalUser.EmailAddress = user.EmailAddress ?? dalUser.EmailAddress;
            dalUser.Description = user.Description;
            if (!string.IsNullOrEmpty(user.Password))
            {
                dalUser.Password = user.Password;
            }
            dalUser.ModifiedBy = modifiedBy;
        }

        private StatusDto SetDisabled(int userId, int ownerId, int apiUserId, bool disabled)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = FindReachableUser(scope, userId, ownerId);
                user.IsDisabled = disabled ? 1 : 0;
                user.DisabledBy = disabled ? apiUserId : (int?)null;
                user.ModifiedBy = apiUserId;
                scope.Repository<User>().Update(user);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        private static void Delete(UnitOfWorkScope scope, User user, int apiUserId, bool keepLoginName, bool keepBillingProfiles)
        {
            user.IsDeleted = true;
            user.DeletedBy = apiUserId;
            user.ModifiedBy = apiUserId;
            if (!keepLoginName)
            {
                user.UserName = user.UserName + "(DEL-" + user.UserId + ")";
            }
            scope.Repository<User>().Update(user);
            if (!keepBillingProfiles)
            {
                foreach (var profile in scope.Repository<UserBillingProfile>().Where(p => p.UserId == user.UserId).ToList())
                {
                    scope.Repository<UserBillingProfile>().Delete(profile);
                }
            }
        }

        private static UserDto ToDto(UnitOfWorkScope scope, User user, bool addRole)
        {
            return ToDto(scope.Repository<User>().GetAll().ToList(), scope, user, addRole);
        }

        /// <summary>
        /// The user with its owner's and its role's names (and, asked for, its roles).
        /// </summary>
        private static UserDto ToDto(IList<User> users, UnitOfWorkScope scope, User user, bool addRole)
        {
            var dto = AutoMapper.Mapper.Map<UserDto>(user);
            var owner = users.FirstOrDefault(u => u.UserId == user.OwnerId);
            var role = scope.Repository<UserRole>().GetById(user.RoleId);
            dto.OwnerName = owner == null ? null : owner.UserName;
            dto.OwnerRoleId = owner == null ? 0 : owner.RoleId;
            dto.RoleName = role == null ? null : role.DisplayName;
            dto.UserRoleSystemName = role == null ? null : role.SystemName;
            dto.IsHost = user.RoleId == (int)EnumRole.Msp;
            if (addRole && role != null)
            {
                dto.UserRoles = new List<UserRoleDto> { AutoMapper.Mapper.Map<UserRoleDto>(role) };
            }
            dto.IsSuccess = true;
            return dto;
        }

        private static UserBillingProfile FindBillingProfile(UnitOfWorkScope scope, int billingProfileId)
        {
            var profile = scope.Repository<UserBillingProfile>().GetById(billingProfileId);
            if (profile == null)
            {
                throw new ApiException(ExceptionType.ParameterInvalidValue, "No billing profile has the id " + billingProfileId + ".");
            }
            return profile;
        }

        private static UserBillingProfile FindReachableBillingProfile(int billingProfileId, int ownerId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var profile = FindBillingProfile(scope, billingProfileId);
                FindReachableUser(scope, profile.UserId, ownerId);
                return profile;
            }
        }

        private static BillingProfileDto ToDto(UnitOfWorkScope scope, UserBillingProfile profile)
        {
            var dto = AutoMapper.Mapper.Map<BillingProfileDto>(profile);
            var user = scope.Repository<User>().GetById(profile.UserId);
            dto.UserName = user == null ? null : user.UserName;
            dto.IsSuccess = true;
            return dto;
        }

        /// <summary>
        /// Stores an access token of the user, valid for the time given; answers it.
        /// </summary>
        private static string AddToken(int userId, string authToken, TimeSpan validFor)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var now = DateTime.UtcNow;
                scope.Repository<Token>().Insert(new Token
                {
                    UserId = userId,
                    AuthToken = authToken,
                    ExpiresIn = (int)validFor.TotalSeconds,
                    IssuedOn = now,
                    ExpiryTime = now + validFor,
                    ModifiedOn = now,
                    CreatedBy = userId,
                    ModifiedBy = userId
                });
                scope.Commit();
                return authToken;
            }
        }

        #endregion
    }
}
