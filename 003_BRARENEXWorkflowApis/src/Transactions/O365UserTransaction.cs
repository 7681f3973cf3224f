#pragma warning disable CS1591

namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using AutoMapper;
    using DAL.Core;
    using DAL.Provisioning;
    using Helpers;
    using Models.Constants;
    using Models.Office365;
    using Models.Resources;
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
        /// Endpoints Transaction
        /// </summary>
        public Interfaces.IEndpointsTransaction Endpoints { get; set; } = new EndpointsTransaction ();

        /// <summary>
        /// License Transaction
        /// </summary>
        public Interfaces.ILicenseTransaction License { get; set; } = new LicenseTransaction ();

        #endregion

        #region Get Domain

        /// <summary>
        /// Gets the exchange mail domain matching the mail address provided.
        /// </summary>
        /// <param name="mailAddress">email address String.</param>
        /// <param name="userId">UserId</param>
        /// <returns>returns the matching exchange mail domain.</returns>
        private DAL.Entities.ExchangeMailDomain GetExchangeDomain (string mailAddress, int userId)
        {
            mailAddress = mailAddress.ToLower ();
            string userDomain = mailAddress.Substring (mailAddress.IndexOf ("@", System.StringComparison.OrdinalIgnoreCase) + 1);
            System.Collections.Generic.List<DAL.Entities.ExchangeMailDomain> allDomains;
            using (UnitOfWorkScope scope = new UnitOfWorkScope ())
            {
                allDomains = scope.ExchangeDomains.Repository ().ToList ();
            }
            List<DAL.Entities.ExchangeMailDomain> foundDom = allDomains.Where (s => s.DomainName == userDomain || s.DomainName.Contains (userDomain)).ToList ();

            if (foundDom.Count > 0)
                return foundDom.First ();

            string exMailDomain = System.Convert.ToString (System.Configuration.ConfigurationManager.AppSettings.Get ("O365DummyDomain" + userId));
            userDomain = userDomain + "." + exMailDomain;

            foundDom = allDomains.Where (s => s.DomainName == userDomain || s.DomainName.Contains (userDomain)).ToList ();

            return foundDom.Count > 0 ? foundDom.First () : null;
        }

        #endregion

        #region O365 User Methods

        /// <summary>
        /// Adds the office365 user.
        /// </summary>
        /// <param name="o365User">The o365 user.</param>
        /// <param name="serverRoleDetails">Server Role Details</param>
        /// <returns>The created Office 365 user.</returns>
        public O365UserDto AddO365User (O365UserDto o365User, ServerRoleDto serverRoleDetails)
        {
            O365UserDto modifiedUser = new O365UserDto ();

            BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPDto provO365User = new BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPDto
            {
                DisplayName = o365User.DisplayName,
                FirstName = o365User.FirstName,
                LastName = o365User.LastName,
                Upn = o365User.Upn,
                Password = o365User.Password,
                UsageLocation = BRARENEX.Common.Constants.Office365.DefaultUserUsageLocation
            };

            DAL.Entities.ExchangeMailDomain organizationDomain = GetExchangeDomain (o365User.Upn, o365User.UserId);

            DAL.Entities.TenantEnterprise office365TenantDetails = Assets.O365TenantDetails (o365User.SuborgId);

            DAL.Entities.VirtualAppliance virtualAppliance = Assets.VirtualApplianceDetails (o365User.VirtualApplianceId);

            DAL.Entities.WorkOrder workOrderDetails;

            using (UnitOfWorkScope scope = new UnitOfWorkScope ())
            {
                workOrderDetails = scope.WorkOrders.GetById (o365User.WorkOrderId);
            }

            WorkOrderDetails (workOrderDetails);

            DAL.Entities.CloudScriptHistory history = CreateServerHistory (virtualAppliance, workOrderDetails, serverRoleDetails.SubscriptionId, serverRoleDetails.ServerRoleId, string.Empty);

            // Split Company Domain(SMTP) from UPN.
            string[] userUpn = provO365User.Upn.Split ('@');

            if (userUpn.Length == 2)
                // after adding '@' assign companydomain to vm.companydomain
                provO365User.Upn = userUpn[0];

            Common.Hooks.Interfaces.IComponentRepository <ProvisionHooks.IO365UserHook> entities = Hooks.O365.AddO365User (new ProvisionHooks.O365UserProvHookDto ()
            {
                o365UserDetails = provO365User,
                OfficeDomainName = organizationDomain.DomainName,
                TenantDetail = office365TenantDetails,
                AppVersion = virtualAppliance.AppVersion,
                AutoProvMailDomain = false,
                AutoProvPowerShellEnv = false,
                SaleforceOrganisationId = workOrderDetails.CompanyId
            }, history, serverRoleDetails);

            if (entities.IsSuccess ())
            {
                this.CreateDiskEntry(o365User.SizeQuota);
                DAL.Entities.O365User o365UserEntity = new DAL.Entities.O365User ();
                AgentResourceRequest.Repository.O365UserAgentHook eventArg = entities.Data as AgentResourceRequest.Repository.O365UserAgentHook;

                DAL.Entities.TaskHistory taskHistory = eventArg.ResourceHistory.TaskHistories.OrderByDescending (s => s.Created).ToList ().First ();

                modifiedUser.ResourceId = eventArg.ResourceHistory.ResourceId;

                modifiedUser.WorkOrderId = eventArg.ResourceHistory.WorkOrderId;

                modifiedUser.SubscriptionId = o365User.SubscriptionId;

                modifiedUser.SuborgId = o365User.SuborgId;

                modifiedUser.VirtualApplianceId = eventArg.ResourceHistory.VirtualApplianceId;

                modifiedUser.PrimaryEmail = o365User.Upn;

                o365UserEntity.VirtualAppliance = virtualAppliance;

                o365UserEntity.TaskHistory = taskHistory;

                o365UserEntity.ResourceId = modifiedUser.ResourceId;

                o365UserEntity.WorkOrderId = modifiedUser.WorkOrderId;

                o365UserEntity.SubscriptionId = modifiedUser.SubscriptionId;

                o365UserEntity.SuborgId = modifiedUser.SuborgId;

                o365UserEntity.VirtualApplianceId = modifiedUser.VirtualApplianceId;

                o365UserEntity.Active = true;

                ConfigQuantity nConfigQuantity = ConfigQuantity.Zero;

                if (System.Convert.ToInt32 (o365User.SizeQuota) >= ValidationSettings.Office365Settings.IssueWarningQuota.MinValue)
                {
                    nConfigQuantity = ConfigQuantity.Two;
                    o365UserEntity.Upn = modifiedUser.PrimaryEmail;
                    modifiedUser.PrimaryEmail = ValidationSettings.Office365Settings.TempDomainUpn + ValidationSettings.Office365Settings.TempDomainName;
                }

                o365UserEntity.IssueWarningQuota = System.Convert.ToInt32 (o365User.SizeQuota) * (int)nConfigQuantity;

                o365UserEntity.ProhibitSendQuota = System.Convert.ToInt32 (o365User.SizeQuota) * (int)nConfigQuantity;

                o365UserEntity.ProhibitSendReceiveQuota = System.Convert.ToInt32 (o365User.SizeQuota) * (int)nConfigQuantity;

                o365UserEntity.Upn = modifiedUser.PrimaryEmail;

                o365UserEntity.DirectorySyncEnabled = false;

                o365UserEntity.ExchangeDomain = organizationDomain;

                using (UnitOfWorkScope scope = new UnitOfWorkScope ())
                {
                    scope.O365UsersScope.Repository().Add (o365UserEntity);

                    this.UpdateResourceLicense (scope.O365Subscriptions.Repository().AsQueryable(), o365User.SubscriptionId);

                    entities.STransaction = scope;
                }

                modifiedUser.O365UserId = o365UserEntity.O365UserId;
            }

            return modifiedUser;
        }

        /// <summary>
        /// Gets all office365 users.
        /// </summary>
        /// <param name="userSearch">User Search String.</param>
        /// <returns>lisr of the Office 365 users.</returns>
        public O365UserListDto GetAllO365Users (O365UserSearchDto userSearch)
        {
            O365UserListDto pagedRes = new O365UserListDto();
            int suborgId = userSearch.SuborgId;

            var org = new Helpers.Organizations ();

            List<int> suborgIdList = org.GetParentSubOrgs (suborgId, false);

            System.Collections.Generic.List<DAL.Entities.O365User> o365Users;

            using (UnitOfWorkScope scope = new UnitOfWorkScope ())
            {
                if (userSearch.FilterType == null)
                {
                    // get list of users by suborg and virtual applicances
                    o365Users = scope.O365UsersScope.Repository ().AsQueryable ().
                                            Where (o => (userSearch.IsOrganization ? userSearch.EnterpriseId == o.SubOrg.TenantId : suborgIdList.Contains (o.SuborgId))).
                                            ToList ();
                }
                else
                {
                    // get list of users by suborg, virtual applicances and filter type
                     o365Users = scope.O365UsersScope.Repository ().
                                        AsQueryable ().
                                        Where (o =>
                                                (userSearch.IsOrganization ? userSearch.EnterpriseId == o.SubOrg.TenantId : suborgIdList.Contains (o.SuborgId)) &&
                                                (o.SubscriptionId == null
                                                  || (userSearch.FilterType == 1 && o.Subscription.SubscriptionAlias.Contains (userSearch.FilterText))
                                                  || (userSearch.FilterType == 2 && o.Upn.Contains (userSearch.FilterText)))).ToList ();
                }
            }

            if (o365Users != null && o365Users.Count > 0)
            {
                if (userSearch.Direction == BRARENEX.Common.Constants.Enumerations.SortDirection.Desc)
                {

                    switch (userSearch.Field)
                    {
                        case "Name":
                        {
                            o365Users = o365Users.OrderByDescending (o => o.DisplayName).ToList ();
                            break;
                        }
                        case "WorkOrderId":
                            {
                                o365Users = o365Users.OrderByDescending(o => o.WorkOrderId).ToList();
                                break;
                            }
                        case "Id":
                        {
                            o365Users = o365Users.OrderByDescending (o => o.O365UserId).ToList ();
                            break;
                        }
                        default:
                        {
                            o365Users = o365Users.OrderByDescending (o => o.WorkOrderId).ToList ();
                            break;
                        }
                    }
                }
                else
                    // Direction = BRARENEX.Common.Constants.Enumerations.SortDirection.Asc
                {
                    switch (userSearch.Field)
                    {
                        case "Name":
                        {
                            o365Users = o365Users.OrderBy (o => o.DisplayName).ToList ();
                            break;
                        }
                        case "WorkOrderId":
                            {
                                o365Users = o365Users.OrderBy(o => o.WorkOrderId).ToList();
                                break;
                            }
                        case "Id":
                        {
                            o365Users = o365Users.OrderBy (o => o.O365UserId).ToList ();
                            break;
                        }
                        default:
                        {
                            o365Users = o365Users.OrderBy (o => o.WorkOrderId).ToList ();
                            break;
                        }
                    }

                }

                pagedRes.O365Users = o365Users.Skip ((userSearch.PageNumber - 1) * userSearch.PageSize).Take (userSearch.PageSize);

                pagedRes.TotalRecords = o365Users.Count;

                pagedRes.CurrentPage = userSearch.PageNumber;

                pagedRes.PageSize = userSearch.PageSize;
            }

            return pagedRes;
        }

        /// <summary>
        /// Adds the license to Office 365 user
        /// </summary>
        /// <param name="o365User">The o365 user.</param>
        /// <returns>Status Message</returns>
        public StatusDto AddO365UserLicenses (O365UpdateLicenseDto o365User)
        {
            O365UserDto modifiedUser = new O365UserDto ();

            BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPDto provO365User = new BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPDto
            {
                DisplayName = o365User.DisplayName,
                LicenseSkuPartNumber = o365User.LicenseSkuPartNumber,
                CrmEnvironmentCode = o365User.CrmEnvironmentCode,
                UsageLocation = BRARENEX.Common.Constants.Office365.DefaultUserUsageLocation,
                ExchangeMailDomain = o365User.ExchangeDomain
            };

            DAL.Entities.O365User o365UserEntity;

            DAL.Entities.TenantEnterprise ent;

            using (UnitOfWorkScope scope = new UnitOfWorkScope ())
            {
                o365UserEntity = scope.O365UsersScope.Repository ().AsQueryable ()
                                                        .FirstOrDefault (sb => sb.O365UserId == modifiedUser.O365UserId);

                ent = scope.O365UsersScope.Repository ().AsQueryable ()
                                                     .FirstOrDefault (sb => sb.SubOrg.TenantId == o365User.EnterpriseId)?.SubOrg.Tenant;

                o365UserEntity.Upn = o365User.OldUpn;

                o365UserEntity.VirtualAppliance = scope.VirtualAppliances.GetById (o365User.VirtualApplianceId);

                o365UserEntity.DisplayName = o365User.DisplayName;
            }

            string[] tempUpn = o365User.OldUpn.Split ('@');

            var org = new Helpers.Organizations ();

            if (tempUpn.Length == 2)
            {
                org.EditLicenseOrDelegateUpnWithMailDomain (ref provO365User, o365User.OldUpn, o365User.ExchangeDomain);
            }

            // get plan guid using select license details
            Dictionary<string, object> planGuid = License.SelectLicenseDetails (o365User.LicenseSkuPartNumber);

            provO365User.LicGuid = planGuid.Count > 0 ? System.Convert.ToString (planGuid[nameof (provO365User.LicGuid)]).Split (',')[0] : string.Empty;

            //for update the license func call
            Common.Hooks.Interfaces.IComponentRepository <ProvisionHooks.IO365UserHook> secondaryEntities = Hooks.O365.UpdateLicense (new ProvisionHooks.O365UserProvHookDto ()
            {
                o365UserDetails = provO365User,
                TenantDetail = ent
            });

            //for active license func call
            Common.Hooks.Interfaces.IComponentRepository <ProvisionHooks.IO365UserHook> thirdEntities = Hooks.O365.AssignLicense (new ProvisionHooks.O365UserProvHookDto ()
            {
                o365UserDetails = provO365User,
                TenantDetail = ent
            });

            StatusDto status = new StatusDto
            {
                Fields = new Dictionary<string, string>
                {
                    { nameof (HttpStatusCode).ToLower (), HttpStatusCode.BadRequest.ToString () },
                    { nameof (status.Message).ToLower (), VerificationResources.Office365UserFailedToLicense }
                }
            };
            return secondaryEntities.IsSuccess () && thirdEntities.IsSuccess () ? LicenseSuccessDetails (o365User, provO365User.LicGuid, thirdEntities) : status;
        }

        /// <summary>
        /// Removes the license for Office 365 user
        /// </summary>
        /// <param name="o365User">The o365 user.</param>
        /// <returns>Status Message</returns>
        public StatusDto RemoveO365UserLicenses (O365UpdateLicenseDto o365User)
        {
            O365UserDto modifiedUser = new O365UserDto ();

            BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPDto provO365User = new BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPDto
            {
                DisplayName = o365User.DisplayName
            };

            DAL.Entities.O365User o365UserEntity;

            DAL.Entities.TenantEnterprise ent;

            using (UnitOfWorkScope scope = new UnitOfWorkScope ())
            {
                o365UserEntity = scope.O365UsersScope.Repository ().AsQueryable ().FirstOrDefault (sb => sb.O365UserId == modifiedUser.O365UserId);

                ent = scope.O365UsersScope.Repository ().AsQueryable ().FirstOrDefault (sb => sb.SubOrg.TenantId == o365User.EnterpriseId)?.SubOrg.Tenant;
            }

            // change User Upn In task manager
            string[] tempUpn = o365User.OldUpn.Split ('@');

            System.Diagnostics.Debug.Assert (o365UserEntity != null, nameof (o365UserEntity) + " != null");

            o365UserEntity.Upn = o365User.OldUpn;

            if (tempUpn.Length == 2)
            {
                var org = new Helpers.Organizations ();
                org.EditLicenseOrDelegateUpnWithMailDomain (ref provO365User, o365User.OldUpn, o365User.ExchangeDomain);
            }

            // get plan guid using select license details
            Dictionary<string, object> planGuid = License.SelectLicenseDetails (o365User.LicenseSkuPartNumber);

            provO365User.LicGuid = planGuid.Count > 0 ? Convert.ToString (planGuid[nameof (provO365User.LicGuid)]).Split (',')[0] : string.Empty;

            //to dLicensed func call( remove)
            Common.Hooks.Interfaces.IComponentRepository <ProvisionHooks.IO365UserHook> secondaryEntities = Hooks.O365.UnAssignLicense (new ProvisionHooks.O365UserProvHookDto ()
            {
                o365UserDetails = provO365User,
                TenantDetail = ent
            });

            //for Delete func call
            Common.Hooks.Interfaces.IComponentRepository <ProvisionHooks.IO365UserHook> thirdEntities = Hooks.O365.DeleteLicense (new ProvisionHooks.O365UserProvHookDto ()
            {
                o365UserDetails = provO365User,
                TenantDetail = ent
            });

            StatusDto status = new StatusDto
            {
                Fields = new Dictionary<string, string>
                {
                    { nameof (HttpStatusCode).ToLower (), HttpStatusCode.BadRequest.ToString () },
                    { nameof (status.Message).ToLower (), VerificationResources.Office365UserFailedToUnLicense }
                }
            };

            return secondaryEntities.IsSuccess () && thirdEntities.IsSuccess () ? LicenseSuccessDetails (o365User, provO365User.LicGuid, thirdEntities) : status;
        }

        /// <summary>
        /// Deletes the office365 user.
        /// </summary>
        /// <param name="o365User">The Office 365 User.</param>
        /// <returns>Status Message</returns>
        public StatusDto DeleteO365User (O365UserDto o365User)
        {
            DAL.Entities.O365User o365UserEntity;
            DAL.Entities.TenantEnterprise ent;

            using (UnitOfWorkScope scope = new UnitOfWorkScope ())
            {
                ent = scope.O365UsersScope.Repository ().AsQueryable ().
                                                            FirstOrDefault (sb => sb.SubOrg.TenantId == o365User.EnterpriseId)?.SubOrg.Tenant;
                o365UserEntity = scope.O365UsersScope.Repository ().AsQueryable ().
                                                        FirstOrDefault (sb => sb.O365UserId == o365User.O365UserId && sb.WorkOrderId == o365User.WorkOrderId);
                if (o365UserEntity != null)
                {
                    DAL.Entities.User user = scope.Users.GetById (o365User.UserId);

                    o365UserEntity.ModifiedBy = user;

                    o365UserEntity.IsDeleting = true;
                }
            }

            BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPDto provO365User = new BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPDto
            {
                DisplayName = o365User.DisplayName
            };

            var org = new Helpers.Organizations ();
            org.EditLicenseOrDelegateUpnWithMailDomain (ref provO365User, o365UserEntity.Upn, o365UserEntity.ExchangeDomain.DomainName);

            Common.Hooks.Interfaces.IComponentRepository <ProvisionHooks.IO365UserHook> secondaryEntities = Hooks.O365.DeleteO365User (
                new ProvisionHooks.O365UserProvHookDto ()
                {
                    o365UserDetails = provO365User,
                    OfficeDomainName = null,
                    TenantDetail = ent,
                    AppVersion = null,
                    AutoProvMailDomain = false,
                    AutoProvPowerShellEnv = false,
                    SaleforceOrganisationId = null
                });

            StatusDto status = new StatusDto
            {
                Fields = new Dictionary<string, string>
                {
                    { nameof (HttpStatusCode).ToLower (), HttpStatusCode.BadRequest.ToString () },
                    { nameof (status.Message).ToLower (), VerificationResources.Office365UserFailedToDelete }
                }
            };

            if (!secondaryEntities.IsSuccess ())
            {
                return status;
            }

            AgentResourceRequest.Repository.O365UserAgentHook eventArg = secondaryEntities.Data as AgentResourceRequest.Repository.O365UserAgentHook;

            if (eventArg == null)
            {
                throw new NullReferenceException ("Task Status Repository is returning null");
            }

            StatusDto msg = new StatusDto
            {
                Fields = new Dictionary<string, string>
                {
                    { nameof (HttpStatusCode).ToLower (), (System.Convert.ToInt32 (HttpStatusCode.OK)).ToString () },
                    { nameof (msg.Message).ToLower (), "O365User deleted successfully" }
                }
            };
            //delete quotaFactor using subscription ID
            this.RemoveSubscriptionQuota (o365UserEntity.VirtualApplianceId, vcOSTypes.QuotaFactor.Office365);

            Int64 task = eventArg.TaskStatusId;

            DAL.Entities.TaskStore taskStatus;

            System.TimeSpan timeout = System.TimeSpan.FromSeconds (30);

            System.Threading.CancellationToken cancellationToken = new System.Threading.CancellationTokenSource (timeout).Token;

            int count = 0;

            do
            {
                using (UnitOfWorkScope scope = new UnitOfWorkScope ())
                {
                    taskStatus = scope.TaskStore.GetById (task);
                }

                if (cancellationToken.IsCancellationRequested)
                {
                    return status;
                }

                count++;

                if (taskStatus.Status != false && count < 15)
                {
                    continue;
                }

                using (UnitOfWorkScope scope = new UnitOfWorkScope ())
                {
                    taskStatus = scope.TaskStore.GetById (task);
                    if (!taskStatus.Status)
                    {
                        scope.TaskStore.Remove (taskStatus);
                        scope.CloudHistory.Repository().Remove (scope.CloudHistory.GetById (eventArg.ResourceHistory.TaskId));
                    }
                    else
                    {
                        return status;
                    }
                }

                if (HttpStatusCode.OK.ToString () == Convert.ToString (secondaryEntities.StatusCode))
                    return msg;

                return status;
            } while (true);
        }

        /// <summary>
        /// Gets the office365 user details.
        /// </summary>
        /// <param name="o365UserId">Office 365 User Id.</param>
        /// <returns>Office 365 User details object.</returns>
        public O365UserDto GetO365UserDetails (int o365UserId)
        {
            O365UserDto response;

            using (UnitOfWorkScope scope = new UnitOfWorkScope ())
            {
                var details = scope.O365UsersScope.Repository().AsQueryable().
                                FirstOrDefault (i => i.WorkOrderId == o365UserId || i.O365UserId == o365UserId);

                if (details != null)
                {
                    response = Mapper.Map<DAL.Entities.O365User, O365UserDto> (details);
                }
                else
                {
                    return null;
                }

                response.SuborgId = details.SuborgId;

                response.VirtualApplianceId = details.VirtualApplianceId;

                response.SubscriptionId = details.SubscriptionId ?? 0;

                response.O365Subscriptions = Mapper.Map<System.Collections.Generic.ICollection<DAL.Entities.O365Subscription>, System.Collections.Generic.List<O365SubscriptionDto>>(details.O365Subscriptions);

                response.IsDelegatedUser = details.IsDelegatedUser;

                response.Upn = details.Upn;

                if (details.ExchangeDomain != null && details.IsDelegatedUser != true)
                    response.DelegatedFrom = System.Convert.ToString (details.ExchangeDomain.O365User?.WorkOrderId);
                else
                    response.DelegatedTo = System.Convert.ToString(details.DelegatedOrders.WorkOrderId);

                response.IsDirectorySynced = details.DirectorySyncEnabled;

                if (details.ProhibitSendQuota != null)
                    response.SizeQuota = ((System.Convert.ToInt16 (details.ProhibitSendQuota) / System.Convert.ToInt16 (ConfigQuantity.Two)) / System.Convert.ToInt16 (Office365UserSettings.SizeQuotaPack)).ToString();
            }

            response.O365Licenses = Enum.GetValues (typeof (Office365UserSettings.Office365LicensePack)).Cast<Office365UserSettings.Office365LicensePack> ().Select (x => x.ToString()).ToList();

            return response;
        }

        /// <summary>
        /// Changes the password for o365 user.
        /// </summary>
        /// <param name="office365UserPasswordDto">The office365 user password.</param>
        /// <returns>Status Message</returns>
        public StatusDto ChangeO365UserPassword (Office365UserPasswordDto office365UserPasswordDto)
        {
            DAL.Entities.O365User o365UserEntity;

            using (UnitOfWorkScope scope = new UnitOfWorkScope ())
            {
                o365UserEntity = scope.O365UsersScope.Repository ().AsQueryable ().
                                                    FirstOrDefault(s => s.O365UserId == office365UserPasswordDto.O365UserId);
            }

            if (o365UserEntity != null)
            {
                DAL.Entities.WorkOrder workOrder;

                using (UnitOfWorkScope scope = new UnitOfWorkScope ())
                {
                    workOrder = scope.WorkOrders.GetById(o365UserEntity.WorkOrderId);
                }

                // Get VA details using virtual appliance ID 
                DAL.Entities.VirtualAppliance virtualAppliance = Assets.VirtualApplianceDetails (o365UserEntity.VirtualApplianceId);

                BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPDto provO365User = new BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPDto
                {
                    Upn = o365UserEntity.Upn,
                    Password = office365UserPasswordDto.Password
                };

                // Create task history record
                DAL.Entities.CloudScriptHistory history = CreateServerHistory (virtualAppliance, workOrder, office365UserPasswordDto.SubscriptionId, 0, string.Empty);

                //for changing Password call
                Common.Hooks.Interfaces.IComponentRepository <ProvisionHooks.IO365UserHook> entities = Hooks.O365.UpdatePassword (new ProvisionHooks.O365UserProvHookDto ()
                {
                    o365UserDetails = provO365User,
                    AppVersion = virtualAppliance.AppVersion
                }, history);

                AgentResourceRequest.Repository.O365UserAgentHook result = entities.Data as AgentResourceRequest.Repository.O365UserAgentHook;

                return result.TaskStatus;
            }

            else
            {
                return new StatusDto
                {
                    Fields = new Dictionary<string, string>
                    {
                        { nameof (HttpStatusCode).ToLower (), HttpStatusCode.BadRequest.ToString () },
                        { nameof (ValidationResources.TaskQueueStatus).ToLower(), ValidationResources.Office365UserFailed }
                    }
                };
            }
        }

        #endregion
    }
}
