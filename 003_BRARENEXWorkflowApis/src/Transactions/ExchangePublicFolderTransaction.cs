/*
 * Wraps the base Exchange public folder operations so that each runs inside its own unit-of-work
 * scope. A scope is saved only when the method reaches its end. Creating a folder checks the
 * required fields, rewrites the display name word by word against a validator expression, rejects
 * a known duplicate, resolves the endpoint and parent resource, and calls the base create. It then
 * polls the folder list for the new folder and updates the resource records; the shared-mailbox
 * variant, marked by Sid, also adds a second linked resource and a group membership. Deleting
 * undoes that variant's extras first, then deletes the folder through its app-link resource and
 * marks that resource for deletion. Of the two properties, only Endpoints is read here, during
 * creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;
using AutoMapper;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common;
using BRARENEX.Common.Logging;
using System.Threading;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ExchangePublicFolderTransaction : ExchangeBaseTransaction, IExchangePublicFolderTransaction
    {
			private ITriggersTransaction _triggers;
        /// <summary>
        /// Set from outside the class; nothing in this part of the class reads it.
        /// </summary>
        public ITriggersTransaction Triggers
        {
            get { return _triggers; }
            set { _triggers = value; }
        }
			/// <summary>
			/// Must be assigned before AddExchangePublicFolder handles a request whose status is
			/// NotSpecified and whose OutsideIn is null, because that path calls GetEndpoints on
			/// this field.
			/// </summary>
			private IEndpointsTransaction _endpoints;
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints; }
            set { _endpoints = value; }
        }

        /// <summary>
        /// Returns the input DTO with a status set when validation or the duplicate check stops it
        /// early, otherwise the model from the base create. A call that gets past the base create
        /// with a success status blocks for 10 to 30 seconds in the polling loop below.
        /// </summary>
        public ExchangePublicFolderDto AddExchangePublicFolder(ExchangePublicFolderDto publicFolderDto)
        {
            // All steps share this scope, and SaveChanges runs only near the end, so every early
            // return leaves without saving.
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                // Mail nickname and display name are both required; if either is null or empty,
                // the status becomes NotAcceptable and nothing else is changed.
                if (string.IsNullOrEmpty(publicFolderDto.MailNickName) || string.IsNullOrEmpty(publicFolderDto.DisplayName))
                {
                    _statusTransaction.UpdateStatus(publicFolderDto, Status.NotAcceptable, "", "Exchange Public Folder xml not valid");
                    return publicFolderDto;
                }
                // The validator is looked up by the folder id turned into a string. Its parameters
                // supply the regular expression and the replace character used on the display
                // name.
                var folderNameValidator = _APIDBManager.DecodeData(_APIDBManager.PS_VALIDATORS_TYPE_SYSTEM, Convert.ToString(publicFolderDto.FolderId));

                var folderNameValidatorParams = _APIManager.CommonManager.GetValidatorParameters(folderNameValidator);
                // When the looked-up validator has no expression, the fixed folder-creation
                // validator takes its place.
                if (string.IsNullOrEmpty(folderNameValidatorParams.RegularExpression))
                {
                    folderNameValidatorParams = _APIManager.CommonManager.GetValidatorParameters(StaticData.PSValidator.ExchangeFolderCreation);
                }
                // A name with no inner space is kept as it is, even if it would fail the
                // expression. Because of Trim, leading or trailing spaces alone do not start the
                // word check, so " Sales" is left untouched.
                string folderDisplayName = publicFolderDto.DisplayName;
                if (publicFolderDto.DisplayName != null && publicFolderDto.DisplayName != ""
                    && publicFolderDto.DisplayName.Trim().IndexOf(" ") >= 0)
                {
                    // Each space-separated word that fails the expression is replaced in the whole
                    // name, so every occurrence of that word changes. For example, if "Q&A" fails
                    // and the replace character is "_", "Sales Q&A Q&A" becomes "Sales _ _".
                    // Consecutive spaces give empty words, which are not replaced.
                    string[] folder = publicFolderDto.DisplayName.Split(' ');
                    // The regex is built once for all words. Match succeeds if the pattern occurs
                    // anywhere in the word unless the expression is anchored, so a word fails only
                    // when no part of it matches.
                    Regex re = new Regex(folderNameValidatorParams.RegularExpression);
                    foreach (string fo in folder)
                    {
                        Match m = re.Match(fo.ToString());
                        if (!m.Success && fo.Length > 0)
                        {
                            folderDisplayName = folderDisplayName.Replace(fo, folderNameValidatorParams.ReplaceCharacter);
                        }
                    }
                }
                // The cleaned name replaces the caller's value, so the duplicate check, the
                // polling search and every resource name below use it.
                publicFolderDto.DisplayName = folderDisplayName; ;
                 ExchangePublicFolderDto publicFolderModel = new ExchangePublicFolderDto();

                // A duplicate is a known folder with the same display name and a TenantDomain
                // equal to the upper-cased mail nickname. SingleOrDefault throws if more than one
                // entry matches, and a match with Id of zero or less does not count.
                var publicFolderList = PublicFolderTransaction.GetExchangePublicFolderList();

                if (publicFolderList != null && publicFolderList.Count > 0)
                {
                    var folderWithDisplayName = publicFolderList.Where(r => r.DisplayName == publicFolderDto.DisplayName && r.TenantDomain == publicFolderDto.MailNickName.ToUpper())
                       .SingleOrDefault();
                    if (folderWithDisplayName != null && folderWithDisplayName.Id > 0)
                    {
                        _statusTransaction.UpdateStatus(publicFolderDto, Status.AlreadyExists);
                        return publicFolderDto;
                    }
                }

                string orgName = "";
                Organization org = null;
              
                // Only for a request whose status is still NotSpecified and that has no OutsideIn
                // value is the endpoint taken from the entity lookup. The server details further
                // down can still overwrite it.
                if ((int)publicFolderDto.StatusId == WFStatus.NotSpecified.Id && publicFolderDto.OutsideIn == null)
                {
                    Entities entity = _endpoints.GetEndpoints(publicFolderDto);
                    if (entity != null)
                    {
                        publicFolderDto.OutsideInEndpoint = entity.OutsideIn;
                    }
                }

				// Used here only to create the parent resource when none is found.
				ParentChildTransaction parentChildTransaction = new ParentChildTransaction(this);
                Guid parentResourceId = Guid.Empty;

                if (publicFolderDto != null && publicFolderDto.ResourceParameters != null)
                {
                    string parentResourceName = "ROOT";

                    // The first parent found for the organization, with the public-folder resource
                    // type under the Exchange parent type, is used. With none found, the id stays
                    // Guid.Empty.
                    List<ResourceDto> parentResDto = ResourceTransaction.GetParentResource(publicFolderDto.ResourceParameters.OrganizationId, (int)ResourceType.ExchangePF, (int)ParentResourceType.Exchange);
                    if (parentResDto.Count > 0)
                    {
                        parentResourceId = parentResDto[0].ResourceId;
                    }

                    // Server details for the organization are fetched with the "AP" code. A
                    // positive ServerTypeId replaces the endpoint with that server's OutsideIn
                    // value and sets the port from ServerClientId.
                    ResourceExchangeServerDetailsDto serverDetailsDto = CommonDBTransaction.GetServerDetailsByOrganization(publicFolderDto.ResourceParameters.OrganizationId, "AP");

                    if (serverDetailsDto.ServerTypeId > 0)
                    {
                        ExchangeServerDto exchServer = ExchangeServerTransaction.GetExchangeServerRequestStatus(serverDetailsDto.ServerTypeId);
                        publicFolderDto.OutsideInEndpoint = exchServer.OutsideIn;
                        publicFolderDto.OutsideInEndpointPort = serverDetailsDto.ServerClientId;
                    }
					// A missing parent is created with the name ROOT, and its id is kept for the
					// resource records written below.
					if (parentResourceId == null || parentResourceId == Guid.Empty)
						parentResourceId = parentChildTransaction.AddParentChildResources(publicFolderDto.ResourceParameters.OrganizationId, parentResourceId, ChildResourceType.ExchangePublicFolder, parentResourceName);
                }
                // The base class performs the actual create; the StatusId of its returned model
                // decides whether the method goes on.
                publicFolderModel = base.AddExchangePublicFolder(publicFolderDto);
				// This value only prefixes the log lines: the shared-mailbox variant logs under
				// the shared-mailbox type, every other request under the public-folder type.
				int resourceTypeId = (int)WorkflowLogTypes.ExchangePublicFolder;
				if (publicFolderDto.Sid == (int)OrganizationType.PublicFolder)
					resourceTypeId = (int)WorkflowLogTypes.ExchangeSharedMailbox;
                // Any status other than Success and other than 0 ends the call and returns the
                // base model; 0 goes on as if it were a success. A negative status, such as -1, is
                // also logged as the endpoint not responding before the return.
                if ((int)publicFolderModel.StatusId != WFStatus.Success.Id && Convert.ToInt32(publicFolderModel.StatusId) != 0)
                {
                    if ((int)publicFolderModel.StatusId < 0)
                    {
						LogHelper.LogError(string.Concat(resourceTypeId, " NOT RESPONDING OutsideIn - "), null, publicFolderModel);
                    }

                    return publicFolderModel;
                }
				LogHelper.LogInformation(string.Concat(resourceTypeId, " Add ExchangePublicFolderTransaction.AddExchangePublicFolder"), null, HCJsonSerialize.SerializeObject(publicFolderModel));
                // Presentation is copied from the request onto the returned model.
                publicFolderModel.Presentation = publicFolderDto.Presentation;

				// Polls the folder list by display name up to three times, ten seconds apart. It
				// stops early when the first result has the same display name and mail nickname,
				// both compared without regard to case. The sleep comes before the count check, so
				// a match on the first try still waits 10 seconds and three misses wait 30. A miss
				// is not reported; the method carries on either way.
				int count = 0;
				bool shouldProcess = true;
                ExchangePublicFolderSearchDto exchPublicFolderSearchDto = new ExchangePublicFolderSearchDto { DisplayName = publicFolderDto.DisplayName };

                while (shouldProcess)
                {
                    // Only the first entry of each search result is compared with the request.
                    ExchangePublicFoldersDto exch = PublicFolderTransaction.GetAllExchangePublicFolders(0, publicFolderDto.OutsideInEndpoint, exchPublicFolderSearchDto);
                    if (exch != null && exch.PFList != null && exch.PFList.Count > 0)
                    {
                        ExchangePublicFolderDto pubfolder = (ExchangePublicFolderDto)exch.PFList[0];
                        if (pubfolder != null && string.Equals(pubfolder.DisplayName.ToUpper(), exchPublicFolderSearchDto.DisplayName.ToUpper(), StringComparison.OrdinalIgnoreCase))
                        {
                            if (pubfolder != null && pubfolder.MailNickName.ToUpper() == publicFolderDto.MailNickName.ToUpper())
                            {
                                shouldProcess = false;
                            }
                        }
                    }
                    Thread.Sleep(10000);
                    count += 1;
                    if (count == 3)
                        shouldProcess = false;
                }

				// Resource records are touched only when the request has a positive organization
				// id and a non-empty resource id; otherwise the method goes straight to saving.
				if ((publicFolderDto.ResourceParameters != null && publicFolderDto.ResourceParameters.OrganizationId > 0) && (publicFolderDto.ResourceId != null && publicFolderDto.ResourceId != Guid.Empty))
				{
					// The resource id text is kept as the name when the organization is not found,
					// and that is what the final log line shows.
					orgName = publicFolderDto.ResourceId.ToString();
					org = CommonDBTransaction.GetOrganizationById(publicFolderDto.ResourceParameters.OrganizationId);
					if (org != null && org.OrganizationId > 0)
					{
						orgName = org.Name;

						// For the shared-mailbox variant, two checks run against the
						// organization's existing shared-mailbox resources: one by mail nickname,
						// one by organization name, a space and display name (for example "Org1
						// Sales"). Either hit returns Failed with PublicFolderId set to 0, after
						// the base create has already run, and the scope is not saved.
						if (publicFolderDto.Sid == (int)OrganizationType.PublicFolder)
						{ 
							List<Resource> isSharedMailboxExistsList = ResourceTransaction.GetResourcesByOrganizationId(publicFolderDto.ResourceParameters.OrganizationId, publicFolderDto.MailNickName, (int)ResourceType.ExchangeSharedMailbox);
							if (isSharedMailboxExistsList != null && isSharedMailboxExistsList.Count > 0)
							{
								Resource isSharedMailboxExists = isSharedMailboxExistsList[0];
								if (isSharedMailboxExists != null)
								{
									_statusTransaction.UpdateStatus(publicFolderModel, Status.Failed, "Resource already exists", "Resource Already Exists failed");
									publicFolderModel.PublicFolderId = 0;
									return publicFolderModel;
								}
							}

							List<Resource> publicFolderNameExistsList = ResourceTransaction.GetResourcesByOrganizationId(publicFolderDto.ResourceParameters.OrganizationId, orgName + " " + publicFolderDto.DisplayName, (int)ResourceType.ExchangeSharedMailbox);
							if (publicFolderNameExistsList != null && publicFolderNameExistsList.Count > 0)
							{
								Resource publicFolderNameExists = publicFolderNameExistsList[0];
								if (publicFolderNameExists != null)
								{
									_statusTransaction.UpdateStatus(publicFolderModel, Status.Failed, "Display name already exists", "DisplayName Exists failed");
									publicFolderModel.PublicFolderId = 0;
									return publicFolderModel;
								}
							}
						}

                        // The request's existing resource takes the external id from the base
                        // create and a name built from its parts; org name "Org1" and display name
                        // "Sales" give "Exch-PF-Org1 - Sales".
                        var resource = ResourceTransaction.GetResourceById(publicFolderDto.ResourceId);
                        if (resource != null)
                        {
                            resource.ExternalId = publicFolderModel.ExternalRecordId;
                            resource.Name = "Exch-PF-" + (orgName) + " - " + (publicFolderDto.DisplayName);
                            resource.DisplayName = (publicFolderDto.DisplayName);
                            resource.ParentResourceId = parentResourceId;
                            // ResourceParameters are cleared before this record is saved.
                            resource.ResourceParameters = null;
                            ResourceTransaction.AddUpdateResource(resource);

                            if (publicFolderDto.Sid == (int)OrganizationType.PublicFolder)
                            {
                                // A record of its own beside the folder's, taking the folder's
                                // organization, display name, parent type and status; the folder's
                                // resource takes only the ParentResourceId set further down.
                                Resource sharedMailboxResoure = new Resource { DisplayName = resource.DisplayName, OrganizationId = resource.OrganizationId, ParentResourceTypeId = resource.ParentResourceTypeId, StatusId = resource.StatusId };
                                // The new shared-mailbox resource sits under the folder's resource
                                // and names it as master. Its resource id and external id are
                                // fresh GUIDs, and its resource id goes back to the caller in
                                // PublicFolderResourceId.
                                sharedMailboxResoure.ParentResourceId = publicFolderDto.ResourceId;
                                sharedMailboxResoure.Name = "ExchSMbx-" + (orgName) + " - " + (publicFolderDto.DisplayName);
                                sharedMailboxResoure.ResourceTypeId = (int)ResourceType.ExchangeSharedMailbox;
                                sharedMailboxResoure.ExternalId = Guid.NewGuid().ToString();
                                sharedMailboxResoure.ResourceId = Guid.NewGuid();
                                sharedMailboxResoure.ResourceParameters = null;
                                sharedMailboxResoure.MasterResourceId = publicFolderDto.ResourceId;
                                ResourceTransaction.AddUpdateResource(sharedMailboxResoure);
                                publicFolderModel.PublicFolderResourceId = sharedMailboxResoure.ResourceId;
								// The map value is a semicolon-separated list of workflow type
								// ids, each registered for the new resource in parallel. Every
								// entry must be a whole number, since Convert.ToInt32 throws
								// otherwise; entries of zero or less are skipped.
								var sharedMailboxWfRequestTypes = _APIDBManager.DecodeData(StaticData.PSMap.EXCH_WF_REQ_TYPE_BY_RESOURCE, ((int)ResourceType.ExchangeSharedMailbox).ToString());
								if (!string.IsNullOrEmpty(sharedMailboxWfRequestTypes))
								{
									string[] sharedMailboxWfTypes = sharedMailboxWfRequestTypes.Split(';');
									Parallel.ForEach(sharedMailboxWfTypes, formGroupId =>
									{
										int workflowType = Convert.ToInt32(formGroupId);
										if (workflowType > 0)
										{
											ResourceTransaction.AddResourceWFTypes(sharedMailboxResoure.ResourceId, true, workflowType: workflowType, addPending: false);
										}
									});
								}
                                resource.ParentResourceId = sharedMailboxResoure.ResourceId;
                                ResourceTransaction.AddUpdateResource(sharedMailboxResoure);
                                // The automap group is found by an external id made from the fixed
                                // prefix, the org name, " - " and the display name. When it
                                // exists, the new shared mailbox is added to it as a member, and
                                // DeletePublicFolder builds the same key to remove that
                                // membership.
                                Resource automapGroupResource = ResourceTransaction.GetExchangeExchangeResourceByExternalId(ExternalSystemValues.ExchangeSharedMailBoxAutoMapGroup + (orgName) + " - " + (publicFolderDto.DisplayName), (int)ResourceType.ExchangeGroupSystemWFGroup);
                                if (automapGroupResource != null)
                                {
                                    ADCommonTransaction.AddGroupMemberInternal(automapGroupResource.ExternalId, sharedMailboxResoure.ExternalId, publicFolderDto.ExternalRecordId, ExchangeRecipientTypeDetails.MailUniversalSecurityPrincipal, (int)ResourceType.ExchangeSharedMailbox, OrgParentType.Organization, false, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        LogHelper.LogInformation(string.Concat(resourceTypeId, " Add - ExchangePublicFolderTransaction org not found"), null, HCJsonSerialize.SerializeObject(publicFolderModel));
                    }
                }

                // Reached by every path that did not return early, including the one where the
                // organization is not found.
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                LogHelper.LogInformation(string.Concat(resourceTypeId, " Add ExchangePublicFolderTransaction.AddExchangePublicFolder Completed OrgName: "), orgName);
                LogHelper.LogInformation(string.Concat(resourceTypeId, " Add - ExchangePublicFolderTransaction.AddExchangePublicFolder Completed"));
                return publicFolderModel;
            }
        }

        /// <summary>
        /// This and each wrapper below begins its own scope, makes one base call and saves the
        /// scope before returning the base result unchanged, even for reads.
        /// </summary>
        public ExchangePublicFoldersDto GetAllExchangePublicFolders(ExchangePublicFolderSearchDto searchDetails)
        {
            ExchangePublicFoldersDto exchFolders = new ExchangePublicFoldersDto();
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                exchFolders = base.GetAllExchangePublicFolders(searchDetails);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return exchFolders;
            }
        }

        public ExchangePublicFolderDto GetExchangePublicFolderDetails(int publicFolderId)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                ExchangePublicFolderDto exch = base.GetExchangePublicFolderDetails(publicFolderId);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return exch;
            }
        }

        public ExchangeRecipientListDto GetPublicFolderAcceptedSenders(int publicFolderId)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                ExchangeRecipientListDto senders = base.GetPublicFolderAcceptedSenders(publicFolderId);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return senders;
            }
        }

        /// <summary>
        /// Adding and removing accepted or rejected senders each commit their own scope, so a
        /// sequence of such calls is not saved as one unit.
        /// </summary>
        public StatusDto AddPublicFolderAcceptedSenders(ExchangeRecipientListDto publicFolderDet)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.AddPublicFolderAcceptedSenders(publicFolderDet);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public StatusDto RemovePublicFolderAcceptedSenders(ExchangeRecipientListDto publicFolderDet)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.RemovePublicFolderAcceptedSenders(publicFolderDet);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public ExchangeRecipientListDto GetPublicFolderRejectedSenders(int publicFolderId)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                ExchangeRecipientListDto senders = base.GetPublicFolderRejectedSenders(publicFolderId);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return senders;
            }
        }

        public StatusDto AddPublicFolderRejectedSenders(ExchangeRecipientListDto publicFolderDet)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.AddPublicFolderRejectedSenders(publicFolderDet);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public StatusDto RemovePublicFolderRejectedSenders(ExchangeRecipientListDto publicFolderDet)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.RemovePublicFolderRejectedSenders(publicFolderDet);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        /// <summary>
        /// Email address reads, adds and deletes follow the same wrapping, with the returned status
        /// coming straight from the base class.
        /// </summary>
        public RecipientEmailAddressesDto GetPublicFolderEmailAddresses(int publicFolderId)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var emailAddressesDto = base.GetPublicFolderEmailAddresses(publicFolderId);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return emailAddressesDto;
            }
        }

        public StatusDto AddPublicFolderEmailAddress(AddRecipientEmailAddressDto publicFolderDet)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.AddPublicFolderEmailAddress(publicFolderDet);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public StatusDto DeletePublicFolderEmailAddress(DeleteRecipientEmailAddressDto publicFolderDet)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.DeletePublicFolderEmailAddress(publicFolderDet);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public ExchangePFUsersListDto GetPublicFolderClientPermission(int publicFolderId)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.GetPublicFolderClientPermission(publicFolderId);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        /// <summary>
        /// Client permission, settings and forwarding changes take their DTO as given; any checks
        /// happen in the base class.
        /// </summary>
        public StatusDto UpdatePublicFolderClientPermission(UpdatePFClientPermission publicFolderDet)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.UpdatePublicFolderClientPermission(publicFolderDet);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public StatusDto UpdatePublicFolderSettings(ExchangePublicFolderGeneralPropertiesDto publicFolderProp)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.UpdatePublicFolderSettings(publicFolderProp);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public ExchangePublicFolderGeneralPropertiesDto GetPublicFolderSettings(int publicFolderId)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.GetPublicFolderSettings(publicFolderId);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public StatusDto UpdatePublicFolderMailSettings(ExchangePublicFolderAdvancedPropertiesDto publicFolderProp)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.UpdatePublicFolderMailSettings(publicFolderProp);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public ExchangePublicFolderAdvancedPropertiesDto GetPublicFolderMailSettings(int publicFolderId)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.GetPublicFolderMailSettings(publicFolderId);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public ExchangePublicFolderForwardingDto GetPublicFolderForwardingAddresses(int publicFolderId)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.GetPublicFolderForwardingAddresses(publicFolderId);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public StatusDto UpdatePublicFolderForwardingAddresses(ExchangePublicFolderForwardingDto publicFolderForwardingDto)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.UpdatePublicFolderForwardingAddresses(publicFolderForwardingDto);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        /// <summary>
        /// Mail-enable and mail-disable take the same DTO type and differ only in the base call
        /// they make.
        /// </summary>
        public StatusDto MailEnablePublicFolder(ExchangePublicFolderEnableDisableDto enableDisableDto)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.MailEnablePublicFolder(enableDisableDto);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        public StatusDto MailDisablePublicFolder(ExchangePublicFolderEnableDisableDto enableDisableDto)
        {
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                var status = base.MailDisablePublicFolder(enableDisableDto);
                unitOfWorkScope.SaveChanges();
                unitOfWorkScope.Dispose();
                return status;
            }
        }

        /// <summary>
        /// For the shared-mailbox variant, this first undoes what creation added, then deletes the
        /// folder through its app-link resource. Apart from the two early failures, the final
        /// status is also passed to the status transaction before it is returned.
        /// </summary>
        public StatusDto DeletePublicFolder(ExchangePublicFolderDeleteDto deleteDto)
        {
			// The log prefix follows the same rule as in creation; a null DTO keeps the
			// public-folder type.
			int resourceTypeId = (int)WorkflowLogTypes.ExchangePublicFolder;
			if (deleteDto != null && deleteDto.Sid == (int)OrganizationType.PublicFolder)
				resourceTypeId = (int)WorkflowLogTypes.ExchangeSharedMailbox;
			LogHelper.LogInformation(string.Concat(resourceTypeId, " Delete - ExchangePublicFolderTransaction.DeletePublicFolder "), null, HCJsonSerialize.SerializeObject(deleteDto));
            StatusDto status = new StatusDto();
            using (UnitOfWorkScope unitOfWorkScope = _unitOfWorkManager.Begin())
            {
                // Without a positive organization id, nothing is deleted and a new default
                // StatusDto is what gets passed on and returned.
                if (deleteDto != null && deleteDto.ResourceParameters != null && deleteDto.ResourceParameters.OrganizationId > 0)
                {
					if (deleteDto.Sid == (int)OrganizationType.PublicFolder)
					{
						// If the organization has any resource of the shared-mailbox or app-link
						// type, the delete returns Failed before anything else runs, and nothing
						// is saved.
						List<Resource> aplinkStateResourceList = ResourceTransaction.GetAllResourcesByOrgIdResTypes(deleteDto.ResourceParameters.OrganizationId, new List<int>() { (int)ResourceType.ExchangeSharedMailbox, (int)ResourceType.AccessPolicyAppLink });
						Resource aplinkStateResource = null;
						if (aplinkStateResourceList != null && aplinkStateResourceList.Count > 0)
							aplinkStateResource = aplinkStateResourceList[0];
						if (aplinkStateResource != null)
						{
							LogHelper.LogInformation(string.Concat(resourceTypeId, "-Exch Shared mailbox-delete failed"), null, HCJsonSerialize.SerializeObject(deleteDto));
							status.StatusId = (int)Status.Failed;
							status.StatusMessage = "Delete Exch Shared mailbox pre-requisites failed";
							unitOfWorkScope.Dispose();
							return status;
						}

						Organization org = CommonDBTransaction.GetOrganizationById(deleteDto.ResourceParameters.OrganizationId);
						if (org != null && org.OrganizationId > 0)
						{
							// The group key here is built in the same way as in
							// AddExchangePublicFolder, so it finds the group that creation joined
							// the shared mailbox to.
							Resource automapGroupResource = ResourceTransaction.GetExchangeExchangeResourceByExternalId(ExternalSystemValues.ExchangeSharedMailBoxAutoMapGroup + "" + org.Name + " - " + deleteDto.DisplayName, (int)ResourceType.ExchangeGroupSystemWFGroup);

							if (automapGroupResource != null)
							{
								List<GroupMember> members = ExchangeGroupTransaction.GetGroupMembers(automapGroupResource.ResourceId);
								if (members != null && members.Count > 0)
								{
									// SingleOrDefault throws if the resource appears more than
									// once among the members. Each missing piece in this block is
									// only logged, and the delete carries on.
									GroupMember groupMember = members.Where(i => i.MemberResourceId == deleteDto.ResourceId).SingleOrDefault();
									if (groupMember != null)
									{
										ADCommonTransaction.DeleteGroupMember(automapGroupResource, groupMember);
									}
									else
									{
										LogHelper.LogInformation(string.Concat(resourceTypeId, "-Exch Shared mailbox-delete failed , groupmember not found"), null, HCJsonSerialize.SerializeObject(deleteDto));
									}
								}
								else
								{
									LogHelper.LogInformation(string.Concat(resourceTypeId, "-Exch Shared mailbox-delete failed , no groupmembers"), null, HCJsonSerialize.SerializeObject(deleteDto));
								}
							}
							else
							{
								LogHelper.LogInformation(string.Concat(resourceTypeId, "-Exch Shared mailbox-delete failed , automapGroupResource not found"), null, HCJsonSerialize.SerializeObject(deleteDto));
							}

							// The first shared-mailbox child of this resource is mapped to a DTO
							// and marked SubmitDelete.
							List<Resource> sharedMailboxResource= ResourceTransaction.GetResourcesByParentResourceAndResType(deleteDto.ResourceId,(int)ResourceType.ExchangeSharedMailbox);
							Resource sharedMailboxRes = null;
							if (sharedMailboxResource != null && sharedMailboxResource.Count > 0)
								sharedMailboxRes = sharedMailboxResource[0];
							ResourceDto sharedMailboxResDto = Mapper.Map<ResourceDto>(sharedMailboxRes);
							ResourceTransaction.ChangeResourceStatus(sharedMailboxResDto, (int)WFStatus.SubmitDelete, null, this.CreatedSubmittedResourceAudit(sharedMailboxResDto, (int)WFStatus.SubmitDelete));
							// The same workflow type list as in creation is registered for that
							// child, with the same rule that every entry must be numeric.
							var publicFolderWfRequestTypes = _APIDBManager.DecodeData(StaticData.PSMap.EXCH_WF_REQ_TYPE_BY_RESOURCE, ((int)ResourceType.ExchangeSharedMailbox).ToString());
							if (!string.IsNullOrEmpty(publicFolderWfRequestTypes))
							{
								string[] publicFolderWfTypes = publicFolderWfRequestTypes.Split(';');
								Parallel.ForEach(publicFolderWfTypes, formGroupId =>
								{
									int workflowType = Convert.ToInt32(formGroupId);
									if (workflowType > 0)
									{
										ResourceTransaction.AddResourceWFTypes(sharedMailboxResDto.ResourceId, true, workflowType: workflowType, addPending: false);
									}
								});
							}

						}
					}

					// The first child of the public-folder type is the app link whose id the base
					// delete needs. Without one, the call returns Failed and the scope is not
					// saved, including the group member removal above.
					List<Resource> localResource= ResourceTransaction.GetResourcesByParentResourceAndResType(deleteDto.ResourceId,(int)ResourceType.ExchangePF);
					Resource appLinkResource = null;
					if (localResource != null && localResource.Count > 0)
						appLinkResource = localResource[0];
					if (appLinkResource == null)
					{
						LogHelper.LogInformation(string.Concat(resourceTypeId, "-Exch public folder-delete failed"), null, HCJsonSerialize.SerializeObject(deleteDto));
						status.StatusId = (int)Status.Failed;
						status.StatusMessage = "Exch public folder app link not found";
						unitOfWorkScope.Dispose();
						return status;
					}
					status = base.DeletePublicFolder(deleteDto, appLinkResource.ResourceId);
                    // Only a status id of 200 from the base delete marks the app-link resource
                    // SubmitDelete, with its parent id cleared. The scope is saved whatever the
                    // status is.
                    if (status != null && status.StatusId == 200)
                    {
                        ResourceDto resDto = Mapper.Map<ResourceDto>(appLinkResource);
                        resDto.ParentResourceId = Guid.Empty;
                        ResourceTransaction.ChangeResourceStatus(resDto, (int)WFStatus.SubmitDelete, null, this.CreatedSubmittedResourceAudit(resDto, (int)WFStatus.SubmitDelete));
                    }
                    unitOfWorkScope.SaveChanges();
                }
                unitOfWorkScope.Dispose();
                // The numeric status id is cast back to Status for this call, so it must match a
                // defined Status value to be meaningful.
                _statusTransaction.UpdateStatus(status, (Status)status.StatusId);
            }
            LogHelper.LogInformation(string.Concat(resourceTypeId, " Delete - ExchangePublicFolderTransaction.DeletePublicFolder Completed "));
            return status;
        }
    }
}
