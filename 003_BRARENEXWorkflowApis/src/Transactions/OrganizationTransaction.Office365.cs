using BRARENEX.Common.Constants;
using BRARENEX.Common.Domain;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Common.Provisioning.DataContracts;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Common.Provisioning.Dtos.Office365.ActiveDirectorySync;
using BRARENEX.Common.Provisioning.Dtos.Office365.PfMailboxes;
using BRARENEX.Common.Provisioning.Exceptions;
using BRARENEX.Common.Services;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Crud.Factory;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.O365.ActiveDirectorySync;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Setting;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The Office 365 tenants, offers, customers and partners of the organizations transaction (the rest of the
    /// class is in OrganizationTransaction.cs).
    /// </summary>
    public partial class OrganizationTransaction : Office365BaseTransaction, IOrganizationTransaction
    {
        /// <summary>
        /// Transfers the ownership of an office 365 organization to a partner
        /// </summary>
        /// <param name="newOwnerId"></param>
        /// <param name="organizationDetails"></param>
        /// <returns></returns>
        public TransferO365OrganizationResponseDto TransferO365Organization(int newOwnerId, O365OrganizationDto organizationDetails)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var apiUserRepository = DalFactory.GetRepository<IAPIUserRepository>(dbContext);
                var orgDb = organizationsRepo.FirstOrDefault(o => o.OrganisationID == organizationDetails.OrganizationId);

                #region Change Ownership in MySQL
                // A newOwnerId of 0, or one equal to the current owner, skips the transfer and
                // reports success.
                if (newOwnerId != 0 && orgDb.APIUserID != newOwnerId)
                {
                    // get userlicence data for the new user
                    var userLicenseData = organizationDetails.UsersLicenses;
                    // With no licences supplied, they are rebuilt from stored plans. The key is
                    // the SKU GUID and the value is the serialised service plans.
                    if (userLicenseData == null || userLicenseData.Count == 0)
                    {
                        var planList = organizationsRepo.GetSubscriptionPlanSkuIds(organizationDetails.OrganizationId);
                        userLicenseData = new Common.Provisioning.DataContracts.CloudLicences() { };
                        foreach (var plan in planList)
                        {
                            var plannedLicense = new License();
                            plannedLicense.SkuId = new Guid(plan.Key);
                            plannedLicense.Services = BRARENEX.Common.Helpers.Helper.ParseObjectFromString<Common.Provisioning.DataContracts.CloudLicenceServicePlans>(plan.Value);
                            userLicenseData.Add(plannedLicense);
                        }
                    }

                    // transfer the org and its plans to the new owner
                    organizationsRepo.TransferOrganizationAndPlansToNewOwner(organizationDetails.OrganizationId, newOwnerId);

                    // get the new user
                    var newOwner = apiUserRepository.FirstOrDefault(x => x.APIUserID == newOwnerId);

                    // verify and try to enable the service plans for the new owner
                    try
                    {
                        APIUserApi apiUser = new APIUserApi();
                        CloudAccountTransaction tran = new CloudAccountTransaction();

                        // get the new user's details
                        var u = new BRARENEX.Provisioning.Endpoints.Providers.Office365.Client().GetCredentialsUserDetails(new BRARENEX.Provisioning.Endpoints.Providers.Office365.AccountCredentialsDto()
                        {
                            Username = "service.account@tenant.example",
                            Password = "<password>"
                        });

                        // get the cloud user's licences
                        var userLicence = tran.GetCloudUserTenantDetails(u);
                        

                        // enable the service plans where it is not already enabled
                        var newUserLicence = tran.EnableCloudLicenses(new Common.Provisioning.DataContracts.CloudLicenceAssignment()
                        {
                            Username = newOwner.Username,
                            ServicePlans = userLicenseData,
                            Password = newOwner.Password
                        });

                        // get the plans 
                        foreach (var l in userLicenseData)
                        {
                            // Single throws unless the SKU appears exactly once. That throw
                            // triggers the rollback.
                            var originalSkuPlan = userLicence.Single(x => x.SkuId == l.SkuId.ToString());
                            string originalPlanList = null;

                            // get the original plan list
                            if (string.IsNullOrEmpty(BRARENEX.Common.Helpers.Helper.StringifyObject(originalSkuPlan.Services)))
                            {
                                originalPlanList = newUserLicence.Single(x => x.SkuId == l.SkuId.ToString()).AvailablePlans;
                            }
                            else
                            {
                                // continue with old plans
                                originalPlanList = originalSkuPlan.AvailablePlans;
                            }

                            // -------------------------------------------------------------------
                            // NOTE: datajob consideration
                            //      for user invisibility. Service plans which were available before
                            //      the owner transfer must be removed from the licence object, else 
                            //      the downstream API will attempt to activate an inactive plan again
                            // -------------------------------------------------------------------
                            // remove service plans which are not in the original service plans available
                            l.Services.RemoveAll(ys => !originalPlanList.Split('|').Any(z => z == ys.ServicePlanId.ToString()));
                        }
                        
                        // change the license options
                        BRARENEX.Common.Provisioning.DataContracts.CloudAccountResponse resp = tran.SetUserLicenses(
                            new Common.Provisioning.DataContracts.CloudAccountLicenseOperations() {
                                LicensePlans =userLicenseData, LicensesRequest = new Common.Provisioning.DataContracts.LicensesDataRequest()
                                {
                                    UPN = u.Items[0].UserPrincipalName,
                                    MsolPassword = newOwner.Password
                                }
                            });

                        // change the license options
                        BRARENEX.Common.Provisioning.DataContracts.CloudAccountResponse resp1 = tran.SetUserLicenses(
                            new Common.Provisioning.DataContracts.CloudAccountLicenseOperations() {
                                LicensePlans =userLicenseData, LicensesRequest = new Common.Provisioning.DataContracts.LicensesDataRequest()
                                {
                                    UPN = u.Items[0].UserPrincipalName,
                                    MsolPassword = "<password>"
                                }
                            });


                        

                    }
                    catch(Exception ex)
                    {
                        // transfer was not successfully in the cloud
                        Common.Services.LoggingService.Log(ex);

                        // get the original owner
                        var owner = apiUserRepository.FirstOrDefault(x => x.APIUserID == orgDb.APIUserID);

                        // re-transfer the org and its plans to the original owner
                        organizationsRepo.TransferOrganizationAndPlansToNewOwner(organizationDetails.OrganizationId, owner.APIUserID);

                        // The rollback response has Status true but carries an error code and the
                        // original owner's contact details.
                        return new TransferO365OrganizationResponseDto()
                        {
                            Status = new StatusDto() {
                                ErrorCode = ErrorCodes.InsufficientAzureNucPermissionError,
                                Message = $"{owner.APIUser2.Email}: { owner.APIUser2.FirstName} {owner.APIUser2.LastName}", Status = true
                            },
                            NewOwnerDetails = newOwner
                        };
                    }

                    // update cloud details of the user - FC
                    organizationsRepo.UpdateCloudDetailsOfFCUser(orgDb.Name, orgDb.Password, newOwner.ExpertCloudUsername, newOwner.ExpertCloudPassword, newOwnerId);
                }
                #endregion

                return new TransferO365OrganizationResponseDto() { Status = new StatusDto() { Message = "", Status = true }, NewOwnerDetails = null };
            }
        }

        /// <summary>
        /// Retrieves the Office 365 organisations for this server proxy
        /// </summary>
        /// <param name="orgSearch"></param>
        /// <returns></returns>
        public O365OrganizationsDto GetAllO365Organizations(O365OrganizationSearchDto orgSearch)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // build the query to serach the organisations
                return organizationsRepo.SearchO365Organizations(orgSearch, orgSearch.ServerRoleId);
            }
        }

        /// <summary>
        /// Gets an office 365 organisations DETAILS
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public O365OrganizationDto GetOffice365OrganizationDetails(int organizationId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var pfMailboxRepo = DalFactory.GetRepository<IPfMailboxRepository>(dbContext);

                // build the query to serach the organisations
                var organization = organizationsRepo.Get(o => o.OrganisationID == organizationId);
                var organizationDetails = organizationsRepo.GetO365OrganizationDetails(organizationId);
                string planProgress;

                var orgPlans = organizationsRepo.GetAllPlanOrganizations(organizationId);

                var pfAssignedMailboxesCount = pfMailboxRepo.GetOrganizationPublicFolderMataMailboxesCount(organizationId);
                var pfPendingMailboxesCount = pfMailboxRepo.GetOrganizationPublicFolderAvailableMataMailboxesCount(organizationId);
                var pfBillingMailboxesCount = pfMailboxRepo.GetOrganizationPublicFolderMpMailboxesCount(organizationId);

                // consider plan progress
                if (!organization.Plans.Any())
                {
                    planProgress = "Not Ready";
                }
                else
                {
                    if (organization.Plans.Any(x => x.Initialized == false))
                    {
                        planProgress = "Not Ready";
                    }
                    else
                    {
                        if (organization.Plans.Any(x => x.IsPreviewing == true && x.Initialized == true))
                        {
                            planProgress = "SubscriptionSetup";
                        }
                        else
                        {
                            if (orgPlans.Any(x => x.LastLogAction == CBMSActions.Provisioning && (new[] { "InProgress", "Executing" }).Contains(x.LastLogStatus)))
                            {
                                planProgress = "Subscription Sync";
                            }
                            else
                            {
                                planProgress = "Normal";
                            }
                        }
                    }
                }


                // The repository result is replaced here. Only its quota, name, domain, user and
                // sync fields are carried over.
                organizationDetails = new O365OrganizationDto()
                {
                    ChargesByCsp = organization.OwnerCharges,
                    AssignedMailboxesCount = pfAssignedMailboxesCount,
                    PendingMailboxesCount = pfPendingMailboxesCount,
                    BillingMailboxesCount = pfBillingMailboxesCount,
                    MailboxesFreePortion = organizationDetails.MailboxesFreePortion.GetValueOrDefault(0),
                    MailboxesQuotaLimit = organizationDetails.MailboxesQuotaLimit.GetValueOrDefault(0),
                    Organization = new OrganizationDto()
                    {
                        OrganizationName = organizationDetails.Name,
                        OrganizationDomain = organizationDetails.ADName,
                        NumberOfUsers = organizationDetails.NumberOfUsers,
                        DirSyncEnabled = organizationDetails.DirSyncEnabled.GetValueOrDefault(false),
                        OrganizationApiId = organizationDetails.APIUserID.GetValueOrDefault(),
                        PasswordNeverExpires = organizationsRepo.GetOrganizationPreference(organizationDetails.OrganizationId).PasswordNeverExpires.GetValueOrDefault(false),
                        IsPlanSetupComplete = planProgress == "Normal" || planProgress == "Pending Service Offer Assignment",
                        PlanProgress = planProgress,
                        NumberOfSubscriptions = organization.TotalQuota ?? 0,
                        IsPerUserQuota = organization.IsPerUserQuota.GetValueOrDefault(false),
                        Settings = new OrganizationSettingsDto() {
                            RequestOneDriveUrl = organization.RequestOneDriveUrl,
                            O365OrganizationPortalDomain = organization.O365OrganizationPortalDomain,
                            EndPoint = new EndpointSettingsDto() {
                                CanUpdateEndpointEnabledVariables = organization.CanUpdateEndpointEnabledVariables
                            }
                        }
                    }
                };

                return organizationDetails;
            }
        }

        /// <summary>
        /// Deletes an office 365 organization
        /// </summary>
        /// <param name="organizationId"></param>
        /// <param name="apiUserId"></param>
        /// <returns></returns>
        public StatusDto DeleteOffice365Organization(int organizationId, int apiUserId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var pfMailboxRepository = DalFactory.GetRepository<IPfMailboxRepository>(dbContext);

                var orgToDelete = organizationsRepo.FirstOrDefault(o => o.OrganisationID == organizationId);
                if (orgToDelete != null)
                {
                    // Failures in the remote and tenant cleanup are logged, and the database
                    // delete still runs.
                    try
                    {
                        pfMailboxRepository.DeleteOrganizationPublicFolderMataMailboxes(organizationId);

                        // delete the mailboxvalidatorLogActionDal if not already deleted
                        organizationsRepo.DeleteOrganizationMailboxValidatorLogAction(new MailboxValidatorLogAction()
                        {
                            TenantId = orgToDelete.APIUserID.GetValueOrDefault(),
                            OrganisationId = organizationId,
                            SubscriptionId = organizationId,
                            RequestedFeatures = new[] { CBMSActions.Deleting },
                            ServerRoleId = 6
                        });

                        #region Task-1: Delete from Service API
                        // check to desible sharepoint tenantics
                        organizationsRepo.DeleteOrganizationExchangeMailOnMicrosoftTenant(new SharepointAddExchangeMailOnMicrosoftDtoO365
                        {
                            organizationName = orgToDelete.Name,
                            StorageMaximumResourceStorage = orgToDelete.DiskRetentionQuota ?? 5,
                            SharingCapability = (EnumSharingCapabilities?)orgToDelete.SharingCapabilities ?? EnumSharingCapabilities.ExistingExternalUserSharingOnly
                        });

                        // delete the organisation from the API client +++ but make sure 
                        // to do that only if the organisation does not have any more plans...
                        organizationsRepo.DeleteOrganization(new OrganizationDeleteDto()
                        {
                            OrganizationId = organizationId,
                            OOrganizationId = 0,
                            MailboxIds = null,
                            Skip = false
                        });
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Log(ex);
                    }
                    #region Task-2: Delete from Database

                    return DeleteOrganizationFromDb(new OrganizationDeleteDto()
                    {
                        OrganizationId = organizationId,
                        OOrganizationId = apiUserId,
                        MailboxIds = null,
                        Skip = false,
                        ServerRoleId = 6
                    });

                    #endregion
                }

                return new StatusDto() { Status = false, ErrorCode = "-1", Message = "Unable to deletemailbox" };
            }
        }

        /// <summary>
        /// Gets an office 365 organisations DETAILS
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public O365OrganizationDto GetO365OrganizationDetails(int organizationId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // build the query to serach the organisations
                return organizationsRepo.GetO365OrganizationDetails(organizationId);
            }
        }

        /// <summary>
        /// Checks the connection to the office 365
        /// </summary>
        /// <param name="serverIp"></param>
        /// <param name="serverDetails"></param>
        /// <returns></returns>
        public StatusDto CheckOffice365Connectivity(string serverIp, Office365ServerRole serverDetails)
        {
            PSConnParams psParams = JsonConvert.DeserializeObject<PSConnParams>(serverDetails.PsConnParams);
            // The PowerShell password is taken from the CSV connectivity field rather than the
            // stored parameters.
            psParams.Passwd = serverDetails.CsvConnectivityInformation;
            StatusDto results = null;

            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // test the connection now now...
                results = organizationsRepo.CheckO365Connectivity(psParams, serverDetails.PsConnUrl);

                // Either way a fresh status is returned. Only the error code from the check
                // survives on failure.
                if (!results.Status)
                {
                    results = new StatusDto() { Status = false, ErrorCode = results.ErrorCode, Message = "Unable to connect to Office 365" };
                }
                else
                {
                    results = new StatusDto() { Status = true, ErrorCode = "0", Message = "Successfully connected to Office 365" };
                }
            }

            return results;
        }

        /// <summary>
        /// Gets the office 365 offers.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <returns></returns>
        public Office365OffersDto GetOffice365Offers(string category, int serverRoleId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // build the query to serach the organisations
                return organizationsRepo.SearchO365Offers(category, serverRoleId);
            }
        }

        /// <summary>
        /// Adds the or update office 365 offers.
        /// </summary>
        /// <param name="offersList">The offers list.</param>
        /// <returns></returns>
        public Office365OfferDto AddUpdateOffice365Offers(Office365OffersDto offersList)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var newOffersList = new Office365OffersDto();

                // check for default offers
                var defaultOffer = organizationsRepo.FirstOrDefault(o => o.IsDefault == true);
                // Offers are processed only if at least one is flagged latest. Otherwise the list
                // stays empty and First below throws.
                if (offersList.Any(o => o.IsLatest == true))
                {
                    // loop through each of the offer and update their categories
                    foreach (var o in offersList)
                    {
                        // get existing offer
                        var existingOffer = organizationsRepo.FirstOrDefault(a => a.OfferIdentifier == o.OfferIdentifier && a.ServerRoleId == o.ServerRoleId);
                        if (existingOffer == null)
                        {
                            // add new..
                            o.OfferIdentifier = System.Guid.NewGuid().ToString();

                            var response = organizationsRepo.AddUpdateOffice365Offer(o);

                            newOffersList.Add(new Office365OfferDto()
                            {
                                OfferId = response.EnrollmentSkuId,
                                OfferIdentifier = (o.Category == "Business" || o.Category == "Enterprise") ? response.BusinessOfferID : response.OfferIdentifier,
                                OfferName = response.OfferName
                            });
                        }
                        else
                        {
                            // Existing offers are recategorised as Business if latest, else
                            // Enterprise.
                            existingOffer.Category = o.IsLatest ? "Business" : "Enterprise";
                            organizationsRepo.AddUpdateOffice365Offer(existingOffer);

                            newOffersList.Add(new Office365OfferDto()
                            {
                                OfferId = existingOffer.EnrollmentSkuId,
                                OfferIdentifier = (o.Category == "Business" || o.Category == "Enterprise") ? existingOffer.BusinessOfferID : existingOffer.OfferIdentifier,
                                OfferName = existingOffer.OfferName
                            });
                        }
                    }
                }

                // return the default offer/first of the response list
                return newOffersList.Where(a => defaultOffer != null && a.OfferIdentifier == defaultOffer.OfferIdentifier).FirstOrDefault() ?? newOffersList.First();
            }
        }

        /// <summary>
        /// Updates the offers billing cycle.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <returns></returns>
        public StatusDto UpdateOffersBillingCycle(string category, int serverRoleId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // build the query to serach the organisations
                return organizationsRepo.UpdateO365OffersBillingCycle(category, serverRoleId);
            }
        }

        /// <summary>
        /// Deletes the office 365 offers.
        /// </summary>
        /// <param name="offerId">The offer identifier.</param>
        /// <param name="ownerId">The owner identifier.</param>
        /// <returns></returns>
        public StatusDto DeleteOffice365Offers(string offerId, int ownerId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // get the team offer id
                var offerDetails = organizationsRepo.GetOffice365OfferById(offerId, ownerId);
                var response = organizationsRepo.DeleteOffice365Offers(offerDetails.OfferIdentifier);

                // finally, also delete from solrivel
                new SubscriptionApi().DeleteOffers(offerDetails.ServerRoleId, offerDetails.OfferIdentifier);

                return new StatusDto() { Status = true };
            }
        }

        /// <summary>
        /// Gets all office 365 customers
        /// </summary>
        /// <param name="customerDto"></param>
        /// <returns></returns>
        public O365CustomerListDto GetAllO365Customers(GetO365CustomerDto customerDto)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                O365CustomerListDto allOrganizations = new O365CustomerListDto() { };


                // With a name, the search runs locally on role 6. Without one, the customer is
                // looked up live, and failures leave the list empty.
                if (!string.IsNullOrEmpty(customerDto.OrganizationName))
                {
                    // PAGE
                    {
                        allOrganizations =
                            organizationsRepo.SearchO365Organizations(new SharepointOrganizationSearchDto()
                            {
                                PageId = customerDto.PageId,
                                PageSize = customerDto.PageSize,
                                OrganizationName = customerDto.OrganizationName
                            }, 6);
                    }
                }
                else
                {
                    var o365OrganizationTransaction = new CloudOrganizationTransaction();
                    try
                    {
                        var customer = o365OrganizationTransaction.CheckO365OrganizationDetails(new O365OrganizationPDto()
                        {
                            CustomerId = customerDto.CustomerId,
                            CustomerDomainName = customerDto.CustomerName,
                            AdminUsername = string.Empty,
                            AdminPassword = string.Empty
                        });

                        allOrganizations.Add(new O365CustomerDto()
                        {
                            CustomerName = customer.DisplayName,
                            CustomerDomainName = customer.MsolDirSyncConfig && customer.CloudDomains.Where(c => c.IsDefault == true).FirstOrDefault() != null ? customer.CloudDomains.Where(c => c.IsDefault == true).FirstOrDefault().Domain : customer.DisplayName,
                            CountryId = MapCountryCode(customer.CountryLetterCode),
                            LicensesOnHide = false,
                            CustomerId = customer.ObjectId
                        });

                        // add to observer for this AsmCustomerId
                        var observer = new ProvisioningHelperService(ConfigurationService.Get("DefaultPlanForO365ObserverId").ToInt32());
                        observer.GenerateMicrosoftProvisioningEvent(new NotificationRegistration() { NotificationType = NotificationType.PartnerGetCustomers }, customer);
                    }
                    catch (Exception)
                    {
                        // Silence should be adopted as the UX can see this 
                        // silent exception and can display accordingly...
                    }
                }


                return allOrganizations;
            }
        }

        /// <summary>
        /// Import an office365 customer
        /// </summary>
        /// <param name="customerDto"></param>
        /// <returns></returns>
        public O365OrganizationDto ImportO365Customers(O365CustomerDto customerDto)
        {
            // get Domain and Country Letter
            var replaceCountryCode = ConfigurationService.Get("ReplaceCountryCode" + customerDto.CountryId, string.Empty);
            // The country-specific fragment configured for this country is removed from the
            // domain. With no setting, the domain is left as is.
            customerDto.CustomerDomainName = customerDto.CustomerDomainName.Replace(replaceCountryCode, string.Empty);

            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var o365OrganizationTransaction = new CloudOrganizationTransaction();
                var plansService = new PlansService();
                var organizationHooks = new OrganizationHooks();

                var organization = organizationsRepo.FirstOrDefault(a => a.OrganisationID == customerDto.OrganizationInfo.OrganizationId);

                // get the dir sync payload
                var dirsyncInfo = new CloudDirectorySyncDto() { };

                // A failed dir sync lookup is ignored, and the empty payload is used below.
                try
                {
                    // get the dir sync payload
                    dirsyncInfo = organizationsRepo.RetrieveDirSyncInformation(customerDto.CustomerId, false, organization.Organisation2.APIUserID);
                }
                catch (Exception ex)
                {
                    // unable to refresh the credentials... 
                    // no impact for now
                }

                // get the sku and azure groups
                var aRes = dirsyncInfo.LinkedCloudSubscriptions[0].AllSkus.FirstOrDefault(a => a.SkuId.ToString().ToLower().StartsWith("be9f04ed-"));

                // get all user details
                var allCloudUsers = organizationsRepo.GetCloudUserTenantDetails(aRes.SubscribedServicePlans, customerDto.OrganizationInfo.Service, customerDto.OrganizationInfo.Subscription);

                // now onwards, create organisation and licences
                var createDto = MapCustomerToOrgDto(customerDto);
                SubscribedServicePlan[] allPlans;

                try
                {
                    allPlans = organizationsRepo.CreateOrganization(createDto, dirsyncInfo, customerDto.OrganizationInfo.Service, customerDto.OrganizationInfo.Subscription);
                }
                catch (ApiProcessingException ex)
                {
                    // If the organisation already exists, its plans are attached and the method
                    // returns early, without notifying observers.
                    if (ex.Message == CloudOrganizationTransaction.ErrorOrganizationExists)
                    {
                        // add existing plans
                        allPlans = organizationsRepo.AddExistingPlansToOrganisation(createDto.OrganizationId, dirsyncInfo, customerDto.OrganizationInfo.Service, customerDto.OrganizationInfo.Subscription, true);

                        return new O365OrganizationDto() { OrganizationId = createDto.OrganizationId };
                    }
                    else
                    {
                        throw ex;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                var organizationID = createDto.OrganizationId;

                organizationHooks.NotifyObservers(customerDto.PlanId, new CopiedProvisioningEvent(customerDto.PlanId, dirsyncInfo, allCloudUsers, null, false, allPlans));

                var org = organizationsRepo.FirstOrDefault(n => n.OrganisationID == organizationID);

                return new O365OrganizationDto()
                {
                    OrganizationId = org.OrganisationID,
                    Organization = new OrganizationDto()
                    {
                        OrganizationName = org.Name,
                        OrganizationDomain = org.OrganizationDomain,
                        OwnerId = org.APIUserID,
                        PlanId = customerDto.PlanId
                    },
                    AssignedMailboxesCount = 0
                };
            }
        }

        /// <summary>
        /// Retrieves the Office 365 organisations PFMAILBOXES for this server proxy
        /// </summary>
        /// <param name="o365PfMailboxSearchDto"></param>
        /// <returns></returns>
        public ExchangePfMailboxesDto GetAllOffice365OrganizationPfMailboxes(Office365PfMailboxSearchDto o365PfMailboxSearchDto)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var pfMailboxRepo = DalFactory.GetRepository<IPfMailboxRepository>(dbContext);
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                var org = organizationsRepo.Get(o => o.OrganisationID == o365PfMailboxSearchDto.OrganizationId);

                var orgPfMatamailboxesSearchResults = pfMailboxRepo.SearchOrganizationPublicFolders((int)o365PfMailboxSearchDto.OrganizationId);

                // The list holds 0 by default, so the exclusion list is never empty.
                var excludedMailboxIds = new long[1] { 0 };
                if (orgPfMatamailboxesSearchResults.PublicFolders.Any())
                {
                    excludedMailboxIds = orgPfMatamailboxesSearchResults.PublicFolders.Select(a => a.PublicFolderId).ToArray();
                }

                // This is a 1-based page. For example, page 3 with size 20 skips 40 rows.
                var skip = (o365PfMailboxSearchDto.PageId - 1) * o365PfMailboxSearchDto.PageSize;
                var take = o365PfMailboxSearchDto.PageSize;
                var pfMailboxSearchResults = pfMailboxRepo.SearchOrganizationPublicFolders(skip, take, (int)o365PfMailboxSearchDto.OrganizationId,
                                                                             excludedMailboxIds);

                var finalPfMailboxList = new List<PublicFolderBaseDto>() { };

                foreach (var pfMailbox in pfMailboxSearchResults.PublicFolders)
                {
                    finalPfMailboxList.Add(new PublicFolderBaseDto()
                    {
                        PublicFolderId = pfMailbox.PublicFolderId,
                        Name = pfMailbox.Name,
                        PublicFolderName = pfMailbox.Name,
                        Email = pfMailbox.PublicFolderEmail,
                        Fullname = pfMailbox.Name,
                        Firstname = pfMailbox.Name,
                        Lastname = pfMailbox.Name,
                        MailboxDatabase = null,
                        MailboxSize = pfMailbox.MailboxSize,
                        ServerName = pfMailbox.ServerName,
                        Type = pfMailbox.PublicFolderType,
                        SyncStatus = 1,
                        ForwardRule = null,
                        ADGroupId = pfMailbox.ADGroupId,
                        EmailAddresses = "",
                        StorageLimitStatusEnum = ""
                    });
                }
                return new ExchangePfMailboxesDto()
                {
                    status = new StatusDto()
                    {
                        Status = true
                    },
                    mailboxes = finalPfMailboxList,
                    pagingParams = new PagingParamsDto()
                    {
                        total = pfMailboxSearchResults.TotalCount
                    }
                };
            }
        }

        /// <summary>
        /// Retrieves the organization partners list.
        /// </summary>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <returns></returns>
        public Office365PartnerListDto GetPartners(int serverRoleId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var partners = organizationsRepo.GetPartners(serverRoleId);

                // return the result
                return partners;
            }
        }

        /// <summary>
        /// Gets the partner by MPN identifier.
        /// </summary>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <param name="mpnId">The MPN identifier.</param>
        /// <returns></returns>
        public Office365PartnerMpnProfileDto GetPartnerByMpnId(int serverRoleId, string mpnId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var partnerDetails = organizationsRepo.GetPartnerByMpnId(serverRoleId, mpnId);

                // return the result
                return partnerDetails;
            }
        }

        /// <summary>
        /// Gets the reseller relationship URL.
        /// </summary>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <returns></returns>
        public O365ResellerRelationshipUrlDto GetResellerRelationshipUrl(int serverRoleId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                return organizationsRepo.GetResellerRelationshipUrl(serverRoleId);
            }
        }
    }
}
