/*
 * Creates, lists, looks up and deletes Office 365 user accounts for organizations, and changes
 * their passwords and licences. Each public operation opens its own unit-of-work scope and loads
 * the user and its Office 365 organization. It then calls the Office 365 endpoint of the
 * organization's server role, with partner credentials copied in by Office365Of. Last, it records
 * the change and adjusts the subscriptions' consumed licence counts before committing. A user's
 * subscriptions are kept as a comma-separated string of subscription ids, which Ids parses and
 * Subscriptions resolves to live rows of the same organization.
 */
#pragma warning disable CS1591

namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRARENEX.Common.Provisioning.Dtos.Office365;
    using BRARENEX.Provisioning.Endpoints.Interfaces;
    using DAL.Core;
    using DAL.Entities;
    using Models.Organization;
    using Models.Office365;
    using Models.ServerRoles;
    using Models.Shared;
    using Resources;

    /// <summary>
    /// Transaction to handle all the Office 365 functionality
    /// </summary>
    public class O365UserTransaction : TransactionBase, Interfaces.IO365UserTransaction
    {
        #region Properties

        /// <summary>
        /// Backing field for Endpoints; it stays null until Endpoints is first read or set.
        /// </summary>
        private Interfaces.IEndpointsTransaction _endpoints;

        /// <summary>
        /// Gets or sets the Endpoint transaction.
        /// </summary>
        public Interfaces.IEndpointsTransaction Endpoints
        {
            // Created on first read when none was set, then reused for every later call on this
            // instance.
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }

        public Interfaces.ILicenseTransaction License { get; set; } = new LicenseTransaction ();

        #endregion

        /// <summary>
        /// Adds the office365 user.
        /// </summary>
        /// <param name="o365User">The o365 user.</param>
        /// <param name="serverRoleDetails">Server Role Details</param>
        /// <returns>The created Office 365 user.</returns>
        public O365UserDto AddO365User (O365UserDto o365User, ServerRoleDto serverRoleDetails)
        {
            // Every read and write below goes through this one scope, and the single Commit near
            // the end persists the new user and the subscription counts together.
            using (var scope = new UnitOfWorkScope())
            {
                // Null both when the organization does not exist and when it is not an Office 365
                // organization, so either case is refused the same way.
                var organization = Office365Organization(scope, o365User.OrganizationId);
                if (organization == null)
                    return Refuse(new O365UserDto { UserName = o365User.UserName, OrganizationId = o365User.OrganizationId }, Messages.OrganizationNotFound);

                // The user's name is taken in the domain given, else in the tenant's own domain.
                var domain = string.IsNullOrEmpty(o365User.MailDomainName) ? organization.DefaultDomain : o365User.MailDomainName;
                // A user is made only in the tenant's own domain or in one of its mail domains that is verified.
                if (!string.Equals(domain, organization.DefaultDomain, StringComparison.OrdinalIgnoreCase)
                    && scope.Repository<ExchangeMailDomain>().FirstOrDefault(d => d.OrganizationId == organization.OrganizationId && d.IsO365Maildomain && d.IsVerified
                                                                             && string.Equals(d.MailDomain, domain, StringComparison.OrdinalIgnoreCase)) == null)
                    return Refuse(new O365UserDto { UserName = o365User.UserName, OrganizationId = o365User.OrganizationId }, Messages.Office365MailDomainNotVerified);
                var upn = o365User.UserName.Contains("@") ? o365User.UserName : o365User.UserName + "@" + domain;
                // Only non-deleted users of this organization count as duplicates; deleted users
                // do not block reuse of a principal name.
                if (scope.Repository<O365User>().FirstOrDefault(u => u.OrganizationId == organization.OrganizationId && !u.IsDeleted && u.UserPrincipalName == upn) != null)
                    return Refuse(new O365UserDto { UserName = o365User.UserName, OrganizationId = o365User.OrganizationId }, Messages.Office365UserExists);

                // Only non-deleted subscriptions of this organization whose ids appear in the
                // request are kept, so unknown ids drop out here. An empty or null request list
                // yields no subscriptions, and the user is created without licences.
                var subscriptions = Subscriptions(scope, organization.OrganizationId, o365User.UserSubscriptions);
                // A subscription with Quantity 10 and ConsumedQuantity 10, or one that is
                // inactive, stops the whole creation with a message naming that subscription.
                var refused = LicencesLeft(subscriptions);
                if (refused != null)
                    return Refuse(new O365UserDto { UserName = o365User.UserName, OrganizationId = o365User.OrganizationId }, refused);

                // This settings instance is filled by Office365Of before AddUserAccount runs, and
                // the same instance is placed in the request, so the partner credentials travel
                // with it.
                var settings = new Office365CspSettingsPDto();
                // A role passed in by the caller is used as given, and the organization's own role
                // is looked up only when it is null. Office365Of throws InvalidOperationException
                // when the role has no Office 365 settings.
                var account = Office365Of(serverRoleDetails ?? ServerRole(organization.ServerRoleId), settings).AddUserAccount(new Office365UserAccountPDto
                {
                    Settings = settings,
                    CustomerId = organization.OrganizationMSOLId,
                    UserPrincipalName = upn,
                    DisplayName = o365User.DisplayName,
                    FirstName = o365User.FirstName,
                    LastName = o365User.LastName,
                    Password = o365User.Password,
                    UsageLocation = organization.Region,
                    SubscriptionIds = subscriptions.Select(sub => sub.SubscriptionMSOLId).ToList()
                });

                // The remote account's UserId is kept as MSOLId and the principal name doubles as
                // Email. Subscription ids are joined, so ids 3 and 7 are stored as "3,7".
                var entity = scope.Repository<O365User>().Add(new O365User
                {
                    UserName = o365User.UserName,
                    DisplayName = o365User.DisplayName,
                    FirstName = o365User.FirstName,
                    LastName = o365User.LastName,
                    OwnerId = organization.OwnerId,
                    OrganizationId = organization.OrganizationId,
                    OrganizationName = organization.SystemName,
                    ServerRoleId = organization.ServerRoleId,
                    MSOLId = account.UserId,
                    MailDomainName = domain,
                    UserPrincipalName = upn,
                    Email = upn,
                    UsageLocation = organization.Region,
                    O365SubscriptionIds = string.Join(",", subscriptions.Select(sub => sub.O365SubscriptionId)),
                    AddedBy = o365User.ApiUserId,
                    StartDate = DateTime.UtcNow
                });
                // Each subscription given to the new user counts one more licence in use.
                Consume(scope, subscriptions, 1);
                scope.Commit();

                // The returned DTO mirrors the stored record, with success set and the added
                // message.
                var added = ToDto(entity);
                added.IsSuccess = true;
                added.Message = Messages.AddedSuccessfully;
                return added;
            }
        }

        /// <summary>
        /// Gets all office365 users.
        /// </summary>
        /// <param name="userSearch">User Search String.</param>
        /// <returns>lisr of the Office 365 users.</returns>
        public O365UserListDto GetAllO365Users (O365UserSearchDto userSearch)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // An empty Username returns every non-deleted user of the organization. With
                // ExactMatch the UserName must be equal; otherwise OrganizationTransaction.Matches
                // tests the principal name against the search text. Results are ordered by
                // UserName.
                var users = scope.Repository<O365User>().Where(u => !u.IsDeleted && u.OrganizationId == userSearch.OrganizationId
                    && (string.IsNullOrEmpty(userSearch.Username) || (userSearch.ExactMatch ? u.UserName == userSearch.Username : OrganizationTransaction.Matches(u.UserPrincipalName, userSearch.Username))))
                    .OrderBy(u => u.UserName).ToList();
                // TotalRecords is simply the size of the returned list, since no paging is
                // applied.
                return new O365UserListDto { IsSuccess = true, Users = users.Select(ToDto).ToList(), TotalRecords = users.Count };
            }
        }

        /// <summary>
        /// Adds the license to Office 365 user
        /// </summary>
        /// <param name="o365User">The o365 user.</param>
        /// <returns>Status Message</returns>
        public StatusDto AddO365UserLicenses (O365UpdateLicenseDto o365User)
        {
            // Assigning goes through ChangeLicences, which refuses a subscription that has no
            // licence left.
            return ChangeLicences(o365User, true);
        }

        /// <summary>
        /// Removes the license for Office 365 user
        /// </summary>
        /// <param name="o365User">The o365 user.</param>
        /// <returns>Status Message</returns>
        public StatusDto RemoveO365UserLicenses (O365UpdateLicenseDto o365User)
        {
            // Removing goes through the same path with no capacity check, and it releases one
            // licence per subscription.
            return ChangeLicences(o365User, false);
        }

        /// <summary>
        /// Deletes the office365 user.
        /// </summary>
        /// <param name="o365User">The Office 365 User.</param>
        /// <returns>Status Message</returns>
        public StatusDto DeleteO365User (O365UserDto o365User)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // A missing or already deleted user and a user whose organization is not Office
                // 365 both produce the same user-not-found refusal.
                var user = scope.Repository<O365User>().FirstOrDefault(u => u.O365UserId == o365User.O365UserId && !u.IsDeleted);
                var organization = user == null ? null : Office365Organization(scope, user.OrganizationId);
                if (organization == null)
                    return OrganizationTransaction.Refused(Messages.Office365UserNotFound);

                // Filled with the role's partner credentials by Office365Of before the delete
                // request is sent.
                var settings = new Office365CspSettingsPDto();
                // The remote account is removed before the licence counts and the user record
                // change in the database.
                Office365Of(ServerRole(organization.ServerRoleId), settings).DeleteUserAccount(new Office365DeleteUserPDto
                {
                    Settings = settings,
                    CustomerId = organization.OrganizationMSOLId,
                    UserPrincipalName = user.UserPrincipalName
                });

                // the user's licences go back to their subscriptions
                Consume(scope, Subscriptions(scope, user.OrganizationId, Ids(user.O365SubscriptionIds)), -1);
                scope.Repository<O365User>().Delete(user);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.Office365UserDeleted };
            }
        }

        /// <summary>
        /// Gets the office365 user details.
        /// </summary>
        /// <param name="o365UserId">Office 365 User Id.</param>
        /// <returns>Office 365 User details object.</returns>
        public O365UserDto GetO365UserDetails (int o365UserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<O365User>().FirstOrDefault(u => u.O365UserId == o365UserId && !u.IsDeleted);
                // Unlike the other operations, a missing user gives null rather than a refusal
                // DTO.
                return user == null ? null : ToDto(user);
            }
        }

        /// <summary>
        /// Changes the password for o365 user.
        /// </summary>
        /// <param name="office365UserPasswordDto">The office365 user password.</param>
        /// <returns>Status Message</returns>
        public StatusDto ChangeO365UserPassword (Office365UserPasswordDto office365UserPasswordDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Only the database lookup uses the scope; a password change writes nothing and
                // never commits.
                var user = scope.Repository<O365User>().FirstOrDefault(u => u.O365UserId == office365UserPasswordDto.UserId && !u.IsDeleted);
                var organization = user == null ? null : Office365Organization(scope, user.OrganizationId);
                if (organization == null)
                    return OrganizationTransaction.Refused(Messages.Office365UserNotFound);

                var settings = new Office365CspSettingsPDto();
                var changed = Office365Of(ServerRole(organization.ServerRoleId), settings).ChangeUserAccountPassword(new Office365UserPasswordPDto
                {
                    Settings = settings,
                    CustomerId = organization.OrganizationMSOLId,
                    UserPrincipalName = user.UserPrincipalName,
                    Password = office365UserPasswordDto.Password
                });
                // Success needs a non-null result with IsSucceed set. Otherwise the endpoint's
                // StatusMessage is passed on, or the generic failure message when the result or
                // its message is null.
                return changed != null && changed.IsSucceed
                    ? new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully }
                    : OrganizationTransaction.Refused(changed?.StatusMessage ?? Messages.Failure);
            }
        }

        #region Helpers

        /// <summary>
        /// Assigns (or removes) the licences of the subscriptions named to the user, in Office 365 and in the
        /// subscriptions' counts of licences in use; a licence beyond a subscription's quantity is refused.
        /// </summary>
        private StatusDto ChangeLicences(O365UpdateLicenseDto o365User, bool assign)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The user must also belong to the organization named in the request, so an id
                // from another organization is refused as not found.
                var user = scope.Repository<O365User>().FirstOrDefault(u => u.O365UserId == o365User.O365UserId && !u.IsDeleted && u.OrganizationId == o365User.OrganizationId);
                var organization = user == null ? null : Office365Organization(scope, user.OrganizationId);
                if (organization == null)
                    return OrganizationTransaction.Refused(Messages.Office365UserNotFound);

                var held = Ids(user.O365SubscriptionIds);
                // Only ids that would change anything are kept. For example, with held "3,7",
                // assigning [7,9,9] leaves [9] and removing [7,9] leaves [7]; a null list becomes
                // empty.
                var named = (o365User.UserLicenses ?? new List<int>()).Where(id => assign ? !held.Contains(id) : held.Contains(id)).Distinct().ToList();
                var subscriptions = Subscriptions(scope, user.OrganizationId, named);
                // If any kept id has no live subscription in the organization, the whole request
                // is refused before Office 365 is called.
                if (subscriptions.Count != named.Count)
                    return OrganizationTransaction.Refused(Messages.Office365SubscriptionNotFound);
                if (assign)
                {
                    // Capacity is checked only when assigning, because removal frees licences.
                    var refused = LicencesLeft(subscriptions);
                    if (refused != null)
                        return OrganizationTransaction.Refused(refused);
                }

                var settings = new Office365CspSettingsPDto();
                // Exactly one of the two lists is filled, depending on the direction of the
                // change.
                Office365Of(ServerRole(organization.ServerRoleId), settings).UpdateUserAccountLicenses(new Office365UserLicencesPDto
                {
                    Settings = settings,
                    CustomerId = organization.OrganizationMSOLId,
                    UserPrincipalName = user.UserPrincipalName,
                    AddSubscriptionIds = assign ? subscriptions.Select(sub => sub.SubscriptionMSOLId).ToList() : new List<string>(),
                    RemoveSubscriptionIds = assign ? new List<string>() : subscriptions.Select(sub => sub.SubscriptionMSOLId).ToList()
                });

                // Continuing the example, held [3,7] plus named [9] becomes "3,7,9", and held
                // [3,7] minus named [7] becomes "3". Except also drops duplicates from the held
                // ids.
                user.O365SubscriptionIds = string.Join(",", assign ? held.Concat(named) : held.Except(named));
                user.ModifiedBy = o365User.AddedBy;
                scope.Repository<O365User>().Update(user);
                // One licence per affected subscription is taken on assign or given back on
                // removal.
                Consume(scope, subscriptions, assign ? 1 : -1);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully };
            }
        }

        private static List<int> Ids(string ids)
        {
            // "3,,7" gives [3,7], and null or empty gives an empty list; an entry that is not an
            // integer makes int.Parse throw FormatException.
            return (ids ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        }

        private static List<O365Subscription> Subscriptions(UnitOfWorkScope scope, int organizationId, IEnumerable<int> ids)
        {
            var named = (ids ?? Enumerable.Empty<int>()).ToList();
            // The ids are turned into a list so Contains can filter the query. The result follows
            // the repository's order, not the request's, and holds each matching subscription
            // once.
            return scope.Repository<O365Subscription>().Where(sub => sub.OrganizationId == organizationId && !sub.IsDeleted && named.Contains(sub.O365SubscriptionId)).ToList();
        }

        /// <summary>
        /// Null when each subscription has a licence left (and is active), else why not.
        /// </summary>
        private static string LicencesLeft(IEnumerable<O365Subscription> subscriptions)
        {
            // The first subscription that is inactive or has ConsumedQuantity at or above Quantity
            // is reported; an empty input returns null.
            var full = subscriptions.FirstOrDefault(sub => !sub.IsActive || sub.ConsumedQuantity >= sub.Quantity);
            return full == null ? null : string.Format(Messages.Office365NoLicenceLeft, full.ResourceName);
        }

        private static void Consume(UnitOfWorkScope scope, IEnumerable<O365Subscription> subscriptions, int count)
        {
            foreach (var sub in subscriptions)
            {
                // Clamped at zero, so releasing from a count of 0 leaves 0 instead of -1.
                sub.ConsumedQuantity = Math.Max(0, sub.ConsumedQuantity + count);
                scope.Repository<O365Subscription>().Update(sub);
            }
        }

        private static Organization Office365Organization(UnitOfWorkScope scope, int organizationId)
        {
            var organization = scope.Repository<Organization>().GetById(organizationId);
            return organization != null && organization.IsO365Organization ? organization : null;
        }

        /// <summary>
        /// Generic so that callers get back the same DTO type they passed in, with the message
        /// applied.
        /// </summary>
        private static T Refuse<T>(T result, string message) where T : StatusDto
        {
            return OrganizationTransaction.Refuse(result, message);
        }

        private ServerRoleDto ServerRole(int serverRoleId)
        {
            // The servers transaction is resolved again on each call.
            return ResolveType<Interfaces.IServersTransaction>().GetServerRoleDetails(serverRoleId);
        }

        /// <summary>
        /// The Office 365 endpoint of the role's server, with the role's partner account in the settings given.
        /// </summary>
        private IOffice365Endpoint Office365Of(ServerRoleDto role, Office365CspSettingsPDto settings)
        {
            // Throws when the role is null or has no Office 365 settings; nothing in this class
            // catches it.
            var office365 = role?.Office365ServerSettings ?? throw new InvalidOperationException(Messages.Office365RoleNotFound);
            settings.UserName = office365.CSPUserName;
            settings.Password = office365.CSPUserPassword;
            settings.ApplicationId = office365.ApplicationId;
            settings.ApplicationSecret = office365.ApplicationSecret;
            settings.ApplicationDomain = office365.ApplicationDomain;
            settings.PartnerServiceApiRoot = office365.PartnerServiceApiRoot;
            settings.DomainSuffix = office365.DomainSuffix;
            // The endpoint is chosen by the role's server, while the credentials reach it only
            // through the settings object the caller sends with each request.
            return Endpoints.GetOffice365Endpoint(ResolveType<Interfaces.IServersTransaction>().GetServerDetails(role.ServerId));
        }

        private static O365UserDto ToDto(O365User user)
        {
            // EmailAddress comes from the principal name, and UserSubscriptions is parsed from the
            // stored id string by Ids.
            return new O365UserDto
            {
                O365UserId = user.O365UserId,
                UserName = user.UserName,
                DisplayName = user.DisplayName,
                FirstName = user.FirstName,
                LastName = user.LastName,
                OrganizationId = user.OrganizationId,
                OrganizationName = user.OrganizationName,
                MSOLId = user.MSOLId,
                MailDomainName = user.MailDomainName,
                EmailAddress = user.UserPrincipalName,
                ServerRoleId = user.ServerRoleId,
                AddedBy = user.AddedBy,
                ModifiedBy = user.ModifiedBy,
                OwnerId = user.OwnerId,
                O365SubscriptionIds = user.O365SubscriptionIds,
                UserSubscriptions = Ids(user.O365SubscriptionIds)
            };
        }

        #endregion
    }
}
