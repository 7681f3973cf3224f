/*
 * Manages federated SIP domains for a Skype server role, both on the server and in a local table.
 * Adding is gated on the role's domain count and subscription, calls the server through a lazily
 * created Endpoints, then records the domain and refreshes statistics. Deleting calls the server
 * and removes the local row by name whatever the server answered. Listing takes the domain parts
 * of stored users' SIP addresses, drops those matching the role's default domain, and enriches the
 * rest from local rows. The route forms wrap these calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entity;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Addons.Helpers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Types;
using SkypeFederatedDomainSimpleDto = BRARENEX.Workflow.Apis.Models.Skype.SkypeFederatedDomainDto;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class SkypeFederatedDomainTransaction : TransactionBase, ISkypeFederatedDomainTransaction
    {
        private IEndpointsTransaction _endpoints;

        public IEndpointsTransaction Endpoints
        {
            // Created on first use unless a caller assigned one; the setter lets callers
            // substitute their own.
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }
        
        //-------------------------------------------------------------------------------------------
        public StatusDto AddFederatedSipDomain(SkypeFederatedDomainDto federatedDomainDto)
        {
            var domainDetails = federatedDomainDto.DomainDetails;
            var result = new StatusDto();

            // check free/premium
            var quota = new SkypeQuotaTransaction();
            var domainCount = quota.GetSipDomainCount(federatedDomainDto.ServerRoleId);
            var premiumDetails = SubscriptionHelper.CheckPremiumEnabled(federatedDomainDto.ServerRoleId);
            //--------
            if(domainCount <= 1 && !premiumDetails.IsSubscriptionActive)
            {
                // Refused when the role has at most one domain and no active subscription. For
                // example, 1 domain and inactive is refused, 2 domains and inactive passes, and
                // any count passes with an active subscription.
                result.StatusId = (int)StatusEnum.QuotaGeneralException;
                result.ServiceProvider = "ZenmezoDb";
                result.TransactionDate = DateTime.UtcNow;
                return result;
            }
            //-------------------------------------
            
            var endpoint = ServerRepo.GetById(federatedDomainDto.ServerEndpointId).FirstOrDefault();
            // The endpoint is resolved outside the unit-of-work scope; an unknown id yields null.
            LoggingHelper logging = new LoggingHelper();
            logging.AddFederatedSipDomainRequest(endpoint);         
    
            using (new UnitOfWorkScope())
            {

                // The server is called first; a local row is written only on success.
                var skypeResult = Endpoints.InitAddFederatedSipDomain(domainDetails, endpoint);
                result.StatusId = skypeResult.StatusId;
                result.ServiceProvider = skypeResult.ServiceProvider;

                if (skypeResult.StatusId == (int)StatusEnum.Backend_OperationSuccess)
                {
                    try
                    {
                        // ADD NEW SKYPE DOMAIN RECORD
                        var skypeService = ServiceRepo.GetByCode(endpoint.ServiceId);

                        // The service id comes from looking up the endpoint's ServiceId. A null
                        // lookup throws inside the try and is reported as an insert exception.
                        SkypeFederatedDomain newSkypeDomain = new SkypeFederatedDomain
                        {
                            AssocApiUserId = federatedDomainDto.ApiUserId,
                            DateCreated = DateTime.UtcNow,
                            LastUpdatedDate = DateTime.UtcNow,
                            FederatedDomain = domainDetails.Domain,
                            ServerEndpointId = endpoint.ApiEndpointId,
                            ServerFarmId = endpoint.ServerFarmId,
                            Port = domainDetails.Port,
                            ProxyFqdn = domainDetails.ProxyFQDN,
                            SkypeServiceId = skypeService.ApiServiceId,
                            SkypeAction = federatedDomainDto.SkypeAction
                        };

                        FederatedDomainRepo.Insert(newSkypeDomain);
                        FederatedDomainRepo.Commit();

                        // Logged after Commit, so the generated ApiFederatedDomainId is available.
                        logging.AddFederatedSipDomainResponse(skypeResult.StatusId, newSkypeDomain.ApiFederatedDomainId, endpoint);
                        
                    }
                    catch (Exception ex)
                    {
                        // The server's own status object is returned with a local error, and the
                        // domain stays on the server.
                        skypeResult.StatusId = (int)StatusEnum.LocalApi_InsertException;
                        skypeResult.ServiceProvider = "ZenmezoDb";
                        logging.AddFederatedSipDomainResponse(ex, endpoint);
                        return skypeResult;
                    }

                    //---------------
                    // update stats
                    var stats = new SkypeQuotaTransaction(federatedDomainDto.ApiUserId);
                    // Statistics are refreshed only after the local insert succeeds.
                    stats.SetSipFederatedDomainCount(federatedDomainDto.ServerRoleId);
                    //-----------
                    result.StatusId = skypeResult.StatusId;
                }
            }

            return result;
        }

        //-------------------------------------------------------------------------------------------
        public StatusDto DeleteFederatedSipDomain(DeleteSkypeFederatedDomainDto delFederatedDomainDto)
        {
            var domainName = delFederatedDomainDto.DomainName;

            var endpoint = ServerRepo.GetById(delFederatedDomainDto.ServerEndpointId).FirstOrDefault();
            LoggingHelper logging = new LoggingHelper();
            logging.DeleteFederatedSipDomainRequest(endpoint);

            var result = new StatusDto();

            using (new UnitOfWorkScope())
            {

                var skypeResult = Endpoints.InitDeleteFederatedSipDomain(domainName, endpoint);
                logging.DeleteFederatedSipDomainResponse(skypeResult.StatusId, endpoint);
                //-------------------------------------
                if (skypeResult.StatusId == (int)StatusEnum.HttpRequest_NotAcceptable)
                {
                    // NotAcceptable from the server is reported as failed with no change detected.
                    skypeResult.StatusId = (int)StatusEnum.Backend_OperationFailed;
                    skypeResult.SubStatusId = (int)SubStatusEnum.NoChangeDetected;
                }
                
                //-----------
                result.ServiceProvider = skypeResult.ServiceProvider;   
                result.StatusId = skypeResult.StatusId;

                // The first row with this exact name is removed from any endpoint, whatever the
                // server answered.
                var domain = FederatedDomainRepo.FindBy(d => d.FederatedDomain == domainName).FirstOrDefault();
                if (domain != null)
                {
                    FederatedDomainRepo.Delete(domain);
                    FederatedDomainRepo.Commit();
                }

            }

            return result;
        }

        //-------------------------------------------------------------------------------------------

        public SkypeFederatedDomainListDto GetFederatedSipDomains(int serverRoleId)
        {
            var federatedDomainList = new SkypeFederatedDomainListDto();

            using (new UnitOfWorkScope())
            { 
                // The role must have at least one endpoint, or the AccountUri read throws. The
                // first endpoint defines the default domain.
                var defaultSipDomain = ServerRepo.FindBy(r => r.ApiServerRoleId == serverRoleId).FirstOrDefault().AccountUri;

                federatedDomainList.DefaultDomain = defaultSipDomain.Substring(defaultSipDomain.IndexOf('@') + 1);
                federatedDomainList.FederatedDomains = new System.Collections.Generic.List<SkypeFederatedDomainSimpleDto>();

                // combination of AD users reading from Skype (sip addresses match SIP domains and federated domains)
                var allDomainsFromAd = GetUsersFromAd<SkypeUser>(serverRoleId);

                var sipAddressList = allDomainsFromAd.Select(d => d.SipAddress.ToLower())
                                                .Select(u => u.Substring(u.IndexOf('@') + 1).Trim())
                                                .Distinct()
                                                .ToList();

                //-----------------
                // Remove default sip domains and add everything else to federated domain list

                using (new UnitOfWorkScope())
                {
                    foreach (var sipAddress in sipAddressList)
                    {
                        // This is a substring test against the default domain, which is not
                        // lowercased. A domain that is part of the default text, such as
                        // "ample.org" within "example.org", is also dropped.
                        if (!federatedDomainList.DefaultDomain.Contains(sipAddress))
                        {
                            var federatedDomainDto = new SkypeFederatedDomainSimpleDto();

                            federatedDomainDto.FederatedDomain = sipAddress;

                            // Matched case-insensitively. Domains with no local row are listed
                            // with only their name.
                            var domainDetails = FederatedDomainRepo.FindBy(d => d.FederatedDomain.ToLower() == sipAddress.ToLower()).FirstOrDefault();
                            if (domainDetails != null)
                            {
                                // A null stored port is reported as 0.
                                federatedDomainDto.Port = domainDetails.Port ?? 0;
                                federatedDomainDto.ProxyFqdn = domainDetails.ProxyFqdn;
                                federatedDomainDto.ServerEndpointId = domainDetails.ServerEndpointId;
                                federatedDomainDto.SkypeServiceId = domainDetails.SkypeServiceId;
                            }

                            federatedDomainList.FederatedDomains.Add(federatedDomainDto);
                        }
                    }
                }
                return federatedDomainList;
            } 
        }
        //-------------------------------------------------

        #region The skype-server routes' forms

        public IList<SkypeFederatedDomainDto> AddFederatedDomain(SkypeFederatedDomainDto federatedDomainDto)
        {
            var status = AddFederatedSipDomain(federatedDomainDto);
            if (status.StatusId != (int)StatusEnum.Backend_OperationSuccess)
            {
                // the refusal's reason goes back on the domain asked for
                federatedDomainDto.StatusId = status.StatusId;
                // On refusal the status and a message are written onto the caller's DTO, and an
                // empty list is returned.
                federatedDomainDto.Message = status.StatusId == (int)StatusEnum.QuotaGeneralException ? Resources.SkypeMessages.FederatedDomainNotLicensed : Resources.SkypeMessages.FederatedDomainRefused;
                return new List<SkypeFederatedDomainDto>();
            }

            using (new UnitOfWorkScope())
            {
                // Looks up the stored row by requested name and endpoint. ServerRoleId is filled
                // from the endpoint id as written.
                return FederatedDomainRepo.FindBy(d => d.FederatedDomain == federatedDomainDto.DomainName && d.ServerEndpointId == federatedDomainDto.ServerEndpointId)
                    .Select(d => new SkypeFederatedDomainDto
                    {
                        Id = d.ApiFederatedDomainId,
                        DomainName = d.FederatedDomain,
                        DomainType = d.SkypeAction,
                        ProxyFqdn = d.ProxyFqdn,
                        Port = d.Port ?? 0,
                        ServerRoleId = d.ServerEndpointId,
                        SkypeServiceId = d.SkypeServiceId
                    })
                    .ToList();
            }
        }

        public StatusDto DeleteFederatedDomain(DeleteSkypeFederatedDomainDto delFederatedDomainDto)
        {
            // When no endpoint is given, it is taken from the first stored row with that name; no
            // match leaves it at 0.
            if (delFederatedDomainDto.ServerEndpointId == 0)
            {
                using (new UnitOfWorkScope())
                {
                    var domain = FederatedDomainRepo.FindBy(d => d.FederatedDomain == delFederatedDomainDto.DomainName).FirstOrDefault();
                    delFederatedDomainDto.ServerEndpointId = domain?.ServerEndpointId ?? 0;
                }
            }

            return DeleteFederatedSipDomain(delFederatedDomainDto);
        }

        public IList<SkypeFederatedDomainDto> ListFederatedDomains(int serverRoleId)
        {
            var domains = GetFederatedSipDomains(serverRoleId).FederatedDomains;
            // Every domain is stamped with the requested role, since the listing does not set it.
            domains.ForEach(d => d.ServerRoleId = serverRoleId);
            return domains;
        }

        #endregion

        #region Data

        /// <summary>
        /// Fetched from DatabaseContext on every access rather than held.
        /// </summary>
        private Repository<SkypeFederatedDomain> FederatedDomainRepo => DatabaseContext.Repository<SkypeFederatedDomain>();

        private ServerEndpointRepository ServerRepo { get; } = new ServerEndpointRepository();

        /// <summary>
        /// Service lookups go through the endpoint repository.
        /// </summary>
        private ServerEndpointRepository ServiceRepo => ServerRepo;

        /// <summary>
        /// The Skype users of the server role's SIP domains, with their SIP addresses.
        /// </summary>
        private List<T> GetUsersFromAd<T>(int serverRoleId) where T : SkypeUser, new()
        {
            // Users are read from the local database, filtered by role.
            return DatabaseContext.Repository<T>().FindBy(u => u.ServerRoleId == serverRoleId).ToList();
        }

        #endregion
    }
}
