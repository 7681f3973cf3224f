/*
 * Manages Skype SIP domains on a pool and the per-server endpoint records that go with them.
 * AddSipDomain checks the pool's licence, validates the request, stores the domain and then adds
 * one endpoint for each pair of modality name and pool server, all inside one repeatable-read
 * scope. DeleteSipDomain removes at most one matching endpoint and then deletes the domain record.
 * The organization-facing methods call JoinTransactions first, so the License and Endpoints
 * properties are filled from the container when no caller has set them. Add then stamps
 * organization, transaction and author on the stored row in a second unit of work and reads the
 * result back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRARENEX.Common.Constants;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Exceptions;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class SkypeSipDomainTransaction : TransactionBase, ISkypeSipDomainTransaction
    {

        #region Properties


        /// <summary>
        /// Used only by the licence check at the start of AddSipDomain. It may be set by the caller
        /// or resolved by JoinTransactions when still null.
        /// </summary>
        public ILicenseTransaction License { get; set; }
        /// <summary>
        /// Used to add endpoints in AddSipDomain, and to map and delete them in DeleteSipDomain.
        /// Either method fails if it is null, so callers set it or go through JoinTransactions.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }

        /// <summary>
        /// Maps the stored modality number to the name written on endpoints: 0 gives "Invite
        /// Future", 1 "Server Invite", 2 "Federated", 3 "Admin". DeleteSipDomain matches endpoints
        /// by these same strings, so the two must stay in step.
        /// </summary>
        private string BuildModalityList(int modalityType)
        {
            switch (modalityType)
            {
                case 0:
                    return "Invite Future";
                case 1:
                    return "Server Invite";
                case 2:
                    return "Federated";
                case 3:
                    return "Admin";
            }

            // Any value outside 0 to 3 falls back to "Invite Future". AddSipDomain rejects such
            // values before calling this, so the fallback is not reached from there.
            return "Invite Future";
        }

        #endregion

        #region AddSipDomain  : To add sip domain.

        public SkypeSipDomainDto AddSipDomain(SkypeSipDomainDto sipDomainDto, ServerRoleDto serverRoleDetails)
        {
            // Every write below, the domain row and each endpoint, belongs to this scope. Complete
            // is reached only after all of them succeed, and any exception skips it.
            using (var scope = ObjSkypeSipDomainService.ObjUnitOfWork.CreateTransactionScope(IsolationLevel.RepeatableRead))
            {
                #region
                // The licence check runs before any validation, so a pool without the SIP domain
                // service fails first. The License instance is disposed when this block ends.
                using (var licenceTransaction = License)
                {
                    licenceTransaction.CheckServiceAdded(serverRoleDetails.SfbPoolId, (int)sfbServices.SkypeSipDomain);
                }
                #endregion

                #region validation
                //Validate as an optional SIP domain is to be added.
                if (string.IsNullOrEmpty(sipDomainDto.SipDomain))
                {
                    throw new HCBusinessRuleException(SkypeMessages.SipDomainRequired);
                }

                //Validate the modality length
                //0: Invite Future; 1: Server Invite; 2: Federated; 3: Admin.
                if (sipDomainDto.Modality < 0 || sipDomainDto.Modality > 3)
                {
                    //Modality value is > 3 which is not possible as 0 to 3 modalities only can be there.
                    throw new HCBusinessRuleException(SkypeMessages.ModalityInvalid);
                }

                //Check for SIP Domain uniqueness.
                SkypeSipDomains uniqueSipDomainExist = ObjSkypeSipDomainService.GetUniqueSipDomain(sipDomainDto.SipDomain);

                // The lookup is by name alone, with no pool or organization, so a name already
                // used anywhere is rejected.
                if (uniqueSipDomainExist != null)
                {
                    throw new HCBusinessRuleException(SkypeMessages.UniqueSipDomain);
                }

                //Check for valid ServerId.
                var serverExists = ObjserverManagementService.ExistsByServerId(sipDomainDto.ServerId);
                if (!serverExists)
                {
                    // A missing server raises HCValidationException, whereas the earlier name and
                    // modality checks raise HCBusinessRuleException.
                    throw new HCValidationException(SkypeMessages.ServerInvalid);
                }

                //validate that the Pool and Server Ids match.
                var poolId = ObjserverManagementService.GetServerById(sipDomainDto.ServerId).SfbPoolId;
                // GetServerById runs only after the existence check above. The server must belong
                // to the requested pool: server 7 in pool 2 with PoolId 3 in the request is
                // rejected.
                if (poolId != sipDomainDto.PoolId)
                {
                    throw new HCValidationException(SkypeMessages.ServerPoolMismatch);
                }
                #endregion
                
                #region
                var modalityList = new List<string>();
                // The list always starts with the single name for the requested modality.
                modalityList.Add(BuildModalityList(sipDomainDto.Modality));

                var exchangeServerList = ObjSfbPoolService.GetExchangeServers(sipDomainDto.PoolId);

                // If the pool has any Exchange servers, a second "Unified Messaging" entry is
                // added, so the list holds one or two names.
                if (exchangeServerList.Count > 0)
                {
                    modalityList.Add("Unified Messaging");
                }
                //Add SIP domain.
                var sdomain = new SkypeSipDomainDto()
                {
                    PoolId = sipDomainDto.PoolId,
                    ServerId =  sipDomainDto.ServerId,
                    Modality = sipDomainDto.Modality,
                    SipDomain = sipDomainDto.SipDomain
                };
                
                // Only the four copied fields reach the service; the rest of the incoming DTO is
                // ignored. The returned DTO becomes this method's result.
                var resultStatus = ObjSkypeSipDomainService.AddSkypeSipDomain(sdomain);

                // Endpoints are created for every server in the pool, not just the server given in
                // the request.
                var serverList = ObjserverManagementService.GetServerIdsByPoolId(sipDomainDto.PoolId);
               
                #region insert endpoint details
                if (modalityList.Count > 0)
                {
                    // One AddSkypeEndpoint call is made for each pair of modality and server. For
                    // modality 1, a pool with Exchange servers and three servers gives 2 × 3 = 6
                    // calls, each with DisplayName and Modality set to "Server Invite" or "Unified
                    // Messaging".
                    foreach (var _modality in modalityList)
                    {
                        foreach (var _server in serverList)
                        {
                             var _skypeEndpointRequest = new SkypeEndpointDto
                            {
                                Type = "SkypeEndpoint",
                                AccessEdge = 0,
                                ApplicationId = 0,
                                DeploymentState = 0,
                                DisplayName = _modality,
                                DynamicRegistrar = 0,
                                Modality = _modality,
                                SipDomain = sipDomainDto.SipDomain,
                                UserName = string.Empty,
                                IsNew = true,
                                IsSkupeSip = true,
                                PageSize = 10,
                                PageNumber = 1,
                                SortField = "",
                                SortOrder = 1,
                                
                                ServerId = _server.ServerId
                            };
                             // The shared Endpoints instance is called once per server and
                             // modality.
                             Endpoints.AddSkypeEndpoint(_skypeEndpointRequest);
                        }
                    }
                }

                #endregion
                // Completing only here keeps the domain row and its endpoints together; an
                // exception in any endpoint insert skips this line.
                scope.Complete();
                return resultStatus;
                #endregion
                
            }
        }
        

        #endregion

        #region DeleteSskypeSipDomain : To delete skype SIP domain.

        /// <summary>
        /// Delete a SIP domain
        /// </summary>
        /// <param name="deleteSipDomain">SIP Domain to be deleted</param>
        /// <returns>Delete status</returns>
        public StatusDto DeleteSipDomain(SkypeSipDomainDeleteDto deleteSipDomain)
        {
            using (var scope = ObjSkypeSipDomainService.ObjUnitOfWork.CreateTransactionScope(IsolationLevel.RepeatableRead))
            {
                //Validate SIP domain Id.
                if (!(ObjSkypeSipDomainService.IsById(deleteSipDomain.SipDomainId)))
                {
                    // An unknown id throws before any endpoint is touched.
                    throw new HCNotFoundException(SkypeMessages.SipDomainInvalid);
                }

                //Delete Endpoints
                StatusDto _statusDto;
                ServerRoleDto serverRoleDetails;

                // The stored Modality number chooses which of the four branches runs. A value
                // outside 0 to 3 deletes no endpoint, but the domain row is still deleted below.
                SkypeSipDomains skp = ObjSkypeSipDomainService.GetSkypeSipDomainBySipDomainId(deleteSipDomain.SipDomainId);

                // Each branch reads endpoints by the domain's ServerId, not by pool, and stops at
                // the first one whose Modality is its own name or "Unified Messaging". So at most
                // one endpoint is deleted. With endpoints [Admin, Unified Messaging, Federated]
                // and modality 2, the loop deletes the Unified Messaging entry and leaves
                // Federated in place.
                if (skp.Modality == 0)
                {
                    var endpoint = ObjSkypeEndpointService.GetSkypeEndpoints(skp.ServerId);

                    if (endpoint != null)
                    {
                        foreach (var _modality in endpoint)
                        {
                            if (_modality.Modality == "Invite Future" || _modality.Modality == "Unified Messaging")
                            {
                                serverRoleDetails = Endpoints.MapEndpointModelToServerRoleModel(_modality);

                                // The SFB endpoint record supplies the ServerRole that
                                // DeleteEndpoint needs alongside the id.
                                var sfbEndpoint = ObjSFBEndpointService.GetById(_modality.EndpointId);

                                _statusDto = Endpoints.DeleteEndpoint(new EndpointDeleteDto()
                                {
                                    EndpointId = _modality.EndpointId,
                                    ServerRole = sfbEndpoint.ServerRole
                                });
                                break;
                            }


                        }

                    }
                }

                else if (skp.Modality == 1)
                {
                    // Same as the branch above, matching "Server Invite".
                    var endpoint = ObjSkypeEndpointService.GetSkypeEndpoints(skp.ServerId);

                    if (endpoint != null)
                    {
                        foreach (var _modality in endpoint)
                        {
                            if (_modality.Modality == "Server Invite" || _modality.Modality == "Unified Messaging")
                            {
                                serverRoleDetails = Endpoints.MapEndpointModelToServerRoleModel(_modality);

                                var sfbEndpoint = ObjSFBEndpointService.GetById(_modality.EndpointId);

                                _statusDto = Endpoints.DeleteEndpoint(new EndpointDeleteDto()
                                {
                                    EndpointId = _modality.EndpointId,
                                    ServerRole = sfbEndpoint.ServerRole
                                });
                                break;
                            }


                        }

                    }
                }


                else if (skp.Modality == 2)
                {
                    // Same pattern, matching "Federated".
                    var endpoint = ObjSkypeEndpointService.GetSkypeEndpoints(skp.ServerId);

                    if (endpoint != null)
                    {
                        foreach (var _modality in endpoint)
                        {
                            if (_modality.Modality == "Federated" || _modality.Modality == "Unified Messaging")
                            {
                                serverRoleDetails = Endpoints.MapEndpointModelToServerRoleModel(_modality);

                                var sfbEndpoint = ObjSFBEndpointService.GetById(_modality.EndpointId);

                                _statusDto = Endpoints.DeleteEndpoint(new EndpointDeleteDto()
                                {
                                    EndpointId = _modality.EndpointId,
                                    ServerRole = sfbEndpoint.ServerRole
                                });
                                break;
                            }


                        }

                    }
                }

                else if (skp.Modality == 3)
                {
                    // Same pattern, matching "Admin".
                    var endpoint = ObjSkypeEndpointService.GetSkypeEndpoints(skp.ServerId);

                    if (endpoint != null)
                    {
                        foreach (var _modality in endpoint)
                        {
                            if (_modality.Modality == "Admin" || _modality.Modality == "Unified Messaging")
                            {
                                serverRoleDetails = Endpoints.MapEndpointModelToServerRoleModel(_modality);

                                var sfbEndpoint = ObjSFBEndpointService.GetById(_modality.EndpointId);

                                _statusDto = Endpoints.DeleteEndpoint(new EndpointDeleteDto()
                                {
                                    EndpointId = _modality.EndpointId,
                                    ServerRole = sfbEndpoint.ServerRole
                                });
                                break;
                            }


                        }

                    }
                }

                //Delete SIP domain
                var status = ObjSkypeSipDomainService.DeleteSkypeSipDomain(deleteSipDomain);
                // The domain row is deleted after the endpoint, and both are completed together.
                scope.Complete();
                return status;
            }
        }

        #endregion

        #region List Skype SIP domains : To list sky pe SIP domains.

        public SkypeSipDomainListDto ListSipDomains(SkypeSipDomainSearchDto searchDetails)
        {
            //Validate Pool Id.
            if (!(ObjSfbPoolService.ExistsById(searchDetails.PoolId)))
            {
                // A pool id that does not exist throws HCNotFoundException instead of returning an
                // empty list.
                throw new HCNotFoundException(SkypeMessages.PoolIdMismatch);
            }


            return ObjSkypeSipDomainService.ListSkypeSipDomains(searchDetails);

        }
        #endregion

        #region GetSipDomainDetails : To get SIP domain details.

        public SkypeSipDomainDto GetSipDomainDetails(int sipDomainId)
        {
            //Validate SIP domain Id.
            if (!(ObjSkypeSipDomainService.IsById(sipDomainId)))
            {
                throw new HCNotFoundException(SkypeMessages.SipDomainInvalid);
            }

            // Unlike GetSipDomainById, an unknown id throws here rather than returning null.
            return ObjSkypeSipDomainService.GetSipDomain(sipDomainId);

        }

        #endregion

        #region Organization SIP domains : the jobs the controller queues.

        public SkypeSipDomainDto GetSipDomainByName(string sipDomainName, int organizationId)
        {
            var domain = ObjSkypeSipDomainService.GetUniqueSipDomain(sipDomainName);
            // Names are unique across all organizations, so a name owned by another organization
            // yields null, exactly as if it did not exist.
            return domain != null && domain.OrganizationId == organizationId ? ObjSkypeSipDomainService.GetSipDomain(domain.SIPDomainId) : null;
        }

        /// <summary>
        /// Adds the SIP domain on its pool (behind the pool's licence), then records its organization and transaction.
        /// </summary>
        public SkypeSipDomainDto Add(SkypeSipDomainDto sipDomainDto, int organizationId, string transactionId)
        {
            SkypeSipDomainDto added;
            // License and Endpoints must be present before AddSipDomain uses them.
            JoinTransactions();
            try
            {
                // The ServerRoleDto carries the pool id that the licence check reads.
                added = AddSipDomain(sipDomainDto, new ServerRoleDto { SfbPoolId = sipDomainDto.PoolId, ServerId = sipDomainDto.ServerId });
            }
            catch (HCException ex)
            {
                // Business failures of type HCException come back as a DTO carrying Message and
                // the organization instead of being thrown. Other exceptions still propagate.
                return new SkypeSipDomainDto { SIPDomainName = sipDomainDto.SIPDomainName, OrganizationId = organizationId, Message = ex.Message };
            }
            // This update runs after AddSipDomain's scope has completed and been disposed, as a
            // separate second write on the stored row.
            using (var scope = new UnitOfWorkScope())
            {
                var domain = scope.Repository<SkypeSipDomains>().GetById(added.SIPDomainId);
                domain.OrganizationId = organizationId;
                domain.TransactionId = transactionId;
                domain.AddedBy = sipDomainDto.AddedBy;
                scope.Repository<SkypeSipDomains>().Update(domain);
                scope.Commit();
            }
            // Re-reading returns the stored values with the stamped fields and Roles filled in.
            return GetSipDomainById(added.SIPDomainId);
        }

        public SkypeSipDomainListDto Search(SkypeSipDomainSearchDto searchDetails, int organizationId, List<int> dataCenterIds)
        {
            // The caller's search object is changed in place to filter by organization. Unlike
            // ListSipDomains, no pool check is made here.
            searchDetails.OrganizationId = organizationId;
            return ObjSkypeSipDomainService.ListSkypeSipDomains(searchDetails, dataCenterIds);
        }

        public bool IsSipDomainBelongsToOrg(int sipDomainId, int organizationId)
        {
            var domain = ObjSkypeSipDomainService.GetSkypeSipDomainBySipDomainId(sipDomainId);
            // Returns false both for an unknown id and for a domain owned by another organization.
            return domain != null && domain.OrganizationId == organizationId;
        }

        public SkypeSipDomainDto GetSipDomainById(int sipDomainId)
        {
            var domain = ObjSkypeSipDomainService.GetSipDomain(sipDomainId);
            if (domain != null)
            {
                // Roles always holds exactly one entry: ServerId 0 gives
                // CommonConstants._ALLINONE, otherwise the id as text, so ServerId 42 gives "42".
                domain.Roles = new List<string> { domain.ServerId == 0 ? CommonConstants._ALLINONE : domain.ServerId.ToString() };
            }
            // An unknown id returns null, with no exception.
            return domain;
        }

        public Dictionary<string, string> GetAllManagedDataCenter()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                // ToDictionary runs the query right away, so the rows are read before the scope is
                // disposed. Keys are server ids as strings and values are server names.
                return scope.Repository<Servers>().Entities.ToDictionary(s => s.ServerId.ToString(), s => s.Name);
            }
        }

        public void QueueSipDomainJob(Guid sipTrackId, int sipDomainId, int organizationId)
        {
            // The job fills the collaborators and then deletes the domain and its matching
            // endpoint at once. An unknown id throws HCNotFoundException from DeleteSipDomain.
            JoinTransactions();
            DeleteSipDomain(new SkypeSipDomainDeleteDto { SipDomainId = sipDomainId });
        }

        /// <summary>
        /// The licence and endpoint transactions the jobs run through, from the container.
        /// </summary>
        private void JoinTransactions()
        {
            // Instances already set by a caller are kept; the container is asked only when a
            // property is still null.
            License = License ?? ResolveType<ILicenseTransaction>();
            Endpoints = Endpoints ?? ResolveType<IEndpointsTransaction>();
        }

        #endregion
    }
}
