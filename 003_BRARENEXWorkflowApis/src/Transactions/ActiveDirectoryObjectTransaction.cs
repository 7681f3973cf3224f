using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.ActiveDirectory;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The users, contacts and groups of an Active Directory organization: each is made in the
    /// organization's OU (or a sub-OU of it) on the domain controller of the organization's role,
    /// and kept as an ActiveDirectoryObject row.
    /// </summary>
    public class ActiveDirectoryObjectTransaction : TransactionBase, IActiveDirectoryObjectTransaction
    {
        #region Object types

        public const int UserType = 1;
        public const int ContactType = 2;
        public const int GroupType = 3;

        /// <summary>
        /// The ActiveDirectoryGroupType a distribution group is kept with (a security group's is 0).
        /// </summary>
        public const int DistributionGroupType = 1;

        #endregion

        private IEndpointsTransaction _endpoints;

        /// <summary>
        /// Gets or sets the Endpoint transaction.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }

        /// <summary>
        /// Makes a user (a user principal name in the organization's suffix), contact or group
        /// (ActiveDirectoryObjectType) in the organization's OU or the sub-OU named, and keeps it.
        /// </summary>
        public ActiveDirectoryObjectDto AddActiveDirectoryObject(ActiveDirectoryObjectDto activeDirectoryObjectDto, ServerRoleDto serverRoleDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(activeDirectoryObjectDto.OrganizationId);
                if (organization == null)
                {
                    return OrganizationTransaction.Refuse(activeDirectoryObjectDto, Messages.OrganizationNotFound);
                }
                var dto = activeDirectoryObjectDto;
                dto.SystemName = string.IsNullOrEmpty(dto.SystemName) ? dto.DisplayName : dto.SystemName;
                dto.OU = string.IsNullOrEmpty(dto.SubOuName) ? organization.OUPath : "OU=" + dto.SubOuName + "," + organization.OUPath;
                var endpoint = ActiveDirectoryOf(serverRoleDetails ?? ServerRole(organization.ServerRoleId), new ActiveDirectorySettingsPDto(), out var settings);
                if (dto.ActiveDirectoryObjectType == UserType)
                {
                    dto.UPN = dto.SystemName + "@" + (string.IsNullOrEmpty(dto.UpnSuffix) ? organization.OrganizationSuffix : dto.UpnSuffix);
                    var user = endpoint.CreateActiveDirectoryUser(Settings(new ActiveDirectoryUserPDto
                    {
                        SamAccountName = dto.SystemName, UserPrincipalName = dto.UPN, DisplayName = dto.DisplayName, Password = dto.Password, OrganizationalUnit = dto.OU
                    }, settings));
                    dto.DistinguishedName = user?.DistinguishedName;
                }
                else
                {
                    var made = endpoint.CreateActiveDirectoryObject(Settings(new ActiveDirectoryObjectPDto
                    {
                        ObjectClass = dto.ActiveDirectoryObjectType == GroupType ? "group" : "contact", Name = dto.SystemName, DisplayName = dto.DisplayName,
                        OrganizationalUnit = dto.OU, Email = dto.Email, ManagedBy = dto.ManagedBy, IsSecurityGroup = !dto.IsDistribution
                    }, settings));
                    dto.DistinguishedName = made?.DistinguishedName;
                    dto.Guid = made?.Guid;
                    dto.ActiveDirectoryGroupType = dto.IsDistribution ? DistributionGroupType : dto.ActiveDirectoryGroupType;
                }
                if (string.IsNullOrEmpty(dto.DistinguishedName))
                {
                    return OrganizationTransaction.Refuse(dto, Messages.Failure);
                }

                var entity = new ActiveDirectoryObject
                {
                    ActiveDirectoryObjectType = dto.ActiveDirectoryObjectType, ActiveDirectoryGroupType = dto.ActiveDirectoryGroupType, SystemName = dto.SystemName,
                    DisplayName = dto.DisplayName, DistinguishedName = dto.DistinguishedName, UPN = dto.UPN, LoginName = dto.SystemName, OfficeLocation = dto.OfficeLocation,
                    Guid = dto.Guid, OU = dto.OU, OwnerId = organization.OwnerId, OrganizationId = organization.OrganizationId, Email = dto.Email,
                    ServerRoleId = organization.ServerRoleId, AddedBy = dto.ApiUserId, ModifiedBy = dto.ApiUserId, DateAdded = DateTime.UtcNow, DateModified = DateTime.UtcNow
                };
                scope.Repository<ActiveDirectoryObject>().Insert(entity);
                scope.Commit();
                dto.ActiveDirectoryObjectId = entity.ActiveDirectoryObjectId;
                dto.OwnerId = entity.OwnerId;
                dto.OrganizationName = organization.SystemName;
                dto.Password = null;
                dto.IsSuccess = true;
                return dto;
            }
        }

        /// <summary>
        /// The object kept under that id (of that type, when one is given), or null; withMembers adds a group's members
        /// and manager, as the domain controller holds them.
        /// </summary>
        public ActiveDirectoryObjectDto GetActiveDirectoryObjectDetails(int adObjectId, int objectType = 0, bool withMembers = false)
        {
            ActiveDirectoryObjectDto dto;
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<ActiveDirectoryObject>().GetById(adObjectId);
                if (entity == null || entity.IsDeleted || (objectType != 0 && entity.ActiveDirectoryObjectType != objectType))
                {
                    return null;
                }
                dto = ToDto(scope, entity);
            }
            if (withMembers)
            {
                var endpoint = ActiveDirectoryOf(ServerRole(dto.ServerRoleId), new ActiveDirectorySettingsPDto(), out var settings);
                var members = endpoint.GetGroupMembers(Settings(new ActiveDirectoryGroupMemberInputPDto { GroupDistinguishedName = dto.DistinguishedName }, settings));
                dto.RecipientsAddresses = members?.Members;
                dto.ManagedBy = members?.ManagedBy;
            }
            return dto;
        }

        /// <summary>
        /// Deletes the object on the domain controller, then its row.
        /// </summary>
        public StatusDto DeleteActiveDirectoryObject(int adObjectId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<ActiveDirectoryObject>().GetById(adObjectId);
                if (entity == null)
                {
                    return OrganizationTransaction.Refused(Messages.Failure);
                }
                var endpoint = ActiveDirectoryOf(ServerRole(entity.ServerRoleId), new ActiveDirectorySettingsPDto(), out var settings);
                var deleted = entity.ActiveDirectoryObjectType == UserType
                    ? endpoint.DeleteActiveDirectoryUser(Settings(new ActiveDirectoryUserPDto { DistinguishedName = entity.DistinguishedName, UserPrincipalName = entity.UPN }, settings))
                    : endpoint.DeleteActiveDirectoryObject(Settings(new ActiveDirectoryObjectPDto { DistinguishedName = entity.DistinguishedName }, settings));
                if (deleted == null || !deleted.IsSucceed)
                {
                    return OrganizationTransaction.Refused(deleted?.StatusMessage ?? Messages.Failure);
                }
                scope.Repository<ActiveDirectoryObject>().Delete(entity);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        /// <summary>
        /// The objects of the organization (or owner) searched for, of the type asked, a page of
        /// them by display name.
        /// </summary>
        public ActiveDirectoryObjectListDto GetAllActiveDirectoryObjects(ActiveDirectoryObjectSearchDto searchDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var objects = scope.Repository<ActiveDirectoryObject>().GetAll()
                    .Where(o => !o.IsDeleted
                                && (searchDetails.ActiveDirectoryObjectType == 0 || o.ActiveDirectoryObjectType == searchDetails.ActiveDirectoryObjectType)
                                && (searchDetails.OrganizationId == 0 || o.OrganizationId == searchDetails.OrganizationId)
                                && (searchDetails.OwnerId == 0 || o.OwnerId == searchDetails.OwnerId)
                                && (searchDetails.ServerRoleId == 0 || o.ServerRoleId == searchDetails.ServerRoleId)
                                && OrganizationTransaction.Matches(o.SystemName, searchDetails.SystemName) && OrganizationTransaction.Matches(o.DisplayName, searchDetails.DisplayName)
                                && OrganizationTransaction.Matches(o.Email, searchDetails.Email) && OrganizationTransaction.Matches(o.OU, searchDetails.SubOuName))
                    .OrderBy(o => o.DisplayName, StringComparer.OrdinalIgnoreCase).ToList();
                var page = searchDetails.PageSize > 0 ? objects.Skip((Math.Max(searchDetails.CurrentPage, 1) - 1) * searchDetails.PageSize).Take(searchDetails.PageSize) : objects;
                return new ActiveDirectoryObjectListDto { IsSuccess = true, ActiveDirectoryObjects = page.Select(o => ToDto(scope, o)).ToList(), TotalRecords = objects.Count };
            }
        }

        /// <summary>
        /// The general properties the domain controller holds for the object.
        /// </summary>
        public ActiveDirectoryGeneralProfileDto GetActiveDirectoryObjectGeneralProfile(ActiveDirectoryObjectDto userDto)
        {
            var endpoint = ActiveDirectoryOf(ServerRole(userDto.ServerRoleId), new ActiveDirectorySettingsPDto(), out var settings);
            var properties = endpoint.GetUserProperties(Settings(new ActiveDirectoryUserPDto { DistinguishedName = userDto.DistinguishedName, UserPrincipalName = userDto.UPN }, settings));
            if (properties == null)
            {
                return new ActiveDirectoryGeneralProfileDto { IsSuccess = false, Message = Messages.Failure };
            }
            return new ActiveDirectoryGeneralProfileDto
            {
                IsSuccess = true,
                UserId = userDto.ActiveDirectoryObjectId,
                UserName = userDto.UPN ?? userDto.SystemName,
                OrganizationId = userDto.OrganizationId,
                ServerRoleId = userDto.ServerRoleId,
                ActiveDirectoryObjectType = userDto.ActiveDirectoryObjectType,
                GeneralProfile = new UserGeneralProfileDto
                {
                    FirstName = properties.FirstName, LastName = properties.LastName, DisplayName = properties.DisplayName, Initials = properties.Initials,
                    OfficeLocation = properties.Office, StreetAddress = properties.StreetAddress, ZipCode = properties.ZipCode, City = properties.City,
                    State = properties.State, CountryAbbreviation = properties.Country, JobTitle = properties.JobTitle, Company = properties.Company,
                    Department = properties.Department, BusinessPhone = properties.BusinessPhone, HomePhone = properties.HomePhone,
                    MobilePhone = properties.MobilePhone, Fax = properties.Fax, WebPage = properties.WebPage, Notes = properties.Notes
                }
            };
        }

        /// <summary>
        /// Writes the general properties of the object of that distinguished name; a new display
        /// name is kept in its row too.
        /// </summary>
        public StatusDto UpdateGeneralProperties(string userDn, ActiveDirectoryGeneralProfileDto userProfileDto)
        {
            var profile = userProfileDto.GeneralProfile ?? new UserGeneralProfileDto();
            var endpoint = ActiveDirectoryOf(ServerRole(userProfileDto.ServerRoleId), new ActiveDirectorySettingsPDto(), out var settings);
            var updated = endpoint.UpdateUserProperties(Settings(new ActiveDirectoryUserPropertiesPDto
            {
                DistinguishedName = userDn, FirstName = profile.FirstName, LastName = profile.LastName, DisplayName = profile.DisplayName, Initials = profile.Initials,
                Office = profile.OfficeLocation, StreetAddress = profile.StreetAddress, ZipCode = profile.ZipCode, City = profile.City, State = profile.State,
                Country = profile.CountryAbbreviation, JobTitle = profile.JobTitle, Company = profile.Company, Department = profile.Department,
                BusinessPhone = profile.BusinessPhone, HomePhone = profile.HomePhone, MobilePhone = profile.MobilePhone, Fax = profile.Fax,
                WebPage = profile.WebPage, Notes = profile.Notes
            }, settings));
            if (updated == null || !updated.IsSucceed)
            {
                return OrganizationTransaction.Refused(updated?.StatusMessage ?? Messages.Failure);
            }
            if (!string.IsNullOrEmpty(profile.DisplayName))
            {
                Change(userProfileDto.UserId, o => o.DisplayName = profile.DisplayName);
            }
            return new StatusDto { IsSuccess = true, Message = Messages.Success };
        }

        /// <summary>
        /// Sets the password of the user of that distinguished name.
        /// </summary>
        public StatusDto ChangeUserPassword(string userDn, ActiveDirectoryChangePasswordDto userPassDto)
        {
            var endpoint = ActiveDirectoryOf(ServerRole(userPassDto.ServerRoleId), new ActiveDirectorySettingsPDto(), out var settings);
            var changed = endpoint.SetUserPassword(Settings(new ActiveDirectoryUserPDto { DistinguishedName = userDn, UserPrincipalName = userPassDto.UserName, Password = userPassDto.Password }, settings));
            return changed != null && changed.IsSucceed ? new StatusDto { IsSuccess = true, Message = Messages.Success } : OrganizationTransaction.Refused(changed?.StatusMessage ?? Messages.Failure);
        }

        /// <summary>
        /// Disables or enables the user's account, and keeps its state.
        /// </summary>
        public StatusDto EnableDisableActiveDirectoryObject(int serverRoleId, string userUPN, string userDN, ActiveDirectoryObjectStatusDto statusDto)
        {
            var endpoint = ActiveDirectoryOf(ServerRole(serverRoleId), new ActiveDirectorySettingsPDto(), out var settings);
            var user = Settings(new ActiveDirectoryUserPDto { DistinguishedName = userDN, UserPrincipalName = userUPN, IsDisabled = statusDto.IsDisabled }, settings);
            var changed = statusDto.IsDisabled ? endpoint.DisableUserAccount(user) : endpoint.EnableUserAccount(user);
            if (changed == null || !changed.IsSucceed)
            {
                return OrganizationTransaction.Refused(changed?.StatusMessage ?? Messages.Failure);
            }
            Change(statusDto.UserId, o => o.IsDisabled = statusDto.IsDisabled);
            return new StatusDto { IsSuccess = true, Message = Messages.Success };
        }

        /// <summary>
        /// Sets the members of the group (their addresses) to those given.
        /// </summary>
        public StatusDto UpdateGroupMembers(GroupMembersDto input)
        {
            var endpoint = ActiveDirectoryOf(ServerRole(input.ServerRoleId), new ActiveDirectorySettingsPDto(), out var settings);
            var updated = endpoint.UpdateGroupMembers(Settings(new ActiveDirectoryGroupUpdatePDto
            {
                GroupDistinguishedName = "CN=" + input.GroupName + "," + input.GroupOUPath,
                Members = (input.RecipientsAddresses ?? new List<string>()).ToList()
            }, settings));
            return updated != null && updated.IsSucceed ? new StatusDto { IsSuccess = true, Message = Messages.Success } : OrganizationTransaction.Refused(updated?.StatusMessage ?? Messages.Failure);
        }

        /// <summary>
        /// Sets who manages the group.
        /// </summary>
        public StatusDto UpdateGroupAdmin(GroupAdminDto input)
        {
            var endpoint = ActiveDirectoryOf(ServerRole(input.ServerRoleId), new ActiveDirectorySettingsPDto(), out var settings);
            var updated = endpoint.UpdateGroupAdmin(Settings(new ActiveDirectoryGroupAdminPDto
            {
                GroupDistinguishedName = input.GroupDn ?? "CN=" + input.GroupName + "," + input.GroupOUPath,
                ManagedBy = input.ManagedBy
            }, settings));
            return updated != null && updated.IsSucceed ? new StatusDto { IsSuccess = true, Message = Messages.Success } : OrganizationTransaction.Refused(updated?.StatusMessage ?? Messages.Failure);
        }

        #region Private Methods

        private static void Change(int adObjectId, Action<ActiveDirectoryObject> change)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<ActiveDirectoryObject>().GetById(adObjectId);
                if (entity == null)
                {
                    return;
                }
                change(entity);
                entity.DateModified = DateTime.UtcNow;
                scope.Repository<ActiveDirectoryObject>().Update(entity);
                scope.Commit();
            }
        }

        private static ActiveDirectoryObjectDto ToDto(UnitOfWorkScope scope, ActiveDirectoryObject entity)
        {
            var dto = AutoMapper.Mapper.Map<ActiveDirectoryObjectDto>(entity);
            dto.OrganizationName = scope.Repository<Organization>().GetById(entity.OrganizationId)?.SystemName;
            dto.IsSuccess = true;
            return dto;
        }

        private ServerRoleDto ServerRole(int serverRoleId)
        {
            return ResolveType<IServersTransaction>().GetServerRoleDetails(serverRoleId);
        }

        /// <summary>
        /// The domain controller of an Active Directory role (or of the directory an Exchange role
        /// works in), with the account and root OU each call gives it.
        /// </summary>
        private IActiveDirectoryEndpoint ActiveDirectoryOf(ServerRoleDto role, ActiveDirectorySettingsPDto pdto, out ActiveDirectorySettingsPDto settings)
        {
            var directory = role?.ActiveDirectoryRoleSettings;
            var exchange = role?.ExchangeRoleSettings;
            if (directory == null && exchange == null)
            {
                throw new InvalidOperationException(Messages.NotAnActiveDirectoryRole);
            }
            pdto.DomainController = directory?.DomainController ?? exchange.DomainController;
            pdto.AdminName = directory?.ADAdmin ?? exchange.DomainAdministrator;
            pdto.AdminPassword = directory?.ADAdminPassword ?? exchange.DomainPassword;
            pdto.RootOU = directory?.RootOu ?? exchange.RootOu;
            settings = pdto;
            return Endpoints.GetActiveDirectoryEndpoint(ResolveType<IServersTransaction>().GetServerDetails(role.ServerId));
        }

        private static T Settings<T>(T pdto, ActiveDirectorySettingsPDto settings) where T : ActiveDirectorySettingsPDto
        {
            pdto.DomainController = settings.DomainController;
            pdto.AdminName = settings.AdminName;
            pdto.AdminPassword = settings.AdminPassword;
            pdto.RootOU = settings.RootOU;
            return pdto;
        }

        #endregion
    }
}
