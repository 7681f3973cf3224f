/*
 * Stores and changes Skype workflow records through a repository and unit-of-work layer. It can
 * create a workflow with its default response modules, list and page a user's workflows, read one,
 * soft-delete it, and change its flags, general settings and IVR menu settings. Each public method
 * passes its body as a delegate to CallProvisioningService and opens its own unit of work inside
 * it, so nothing is shared between calls. Most changing methods first find the workflow by Id,
 * then check that it belongs to the user named by principal name and tenant key, and only then
 * edit and save. A missing workflow is reported through the Status fields of the returned DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.Common.Provisioning.Dtos.Skype.Settings;
using BRARENEX.DAL.Core;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class SkypeWorkflowTransaction : TransactionBase, ISkypeWorkflowTransaction
    {
        #region Properities

        public ILicenseTransaction License { get; set; }
        public IEndpointsTransaction Endpoints { get; set; }

        #endregion

        #region Interface implementations

        /// <summary>
        /// Creates a workflow owned by an existing user and tenant and gives it three response
        /// modules: group call action, workflow status and an IVR menu with every option switched
        /// off. Returns NotFound without writing anything when either the owner or the organization
        /// Id does not resolve.
        /// </summary>
        public SkypeWorkflowDto AddWorkflow(SkypeWorkflowDto skypeWorkflowDto)
        {
            return CallProvisioningService(() =>
            {
                using (var unitOfWork = CreateUnitOfWork())
                {
                    // AutoMapper copies the incoming DTO fields onto a new entity; the relations
                    // and flags set below override whatever the map produced for them.
                    var skypeWorkflow = Mapper.Map<Common.Entities.Provisioning.SkypeWorkflow>(skypeWorkflowDto);

                    var user = unitOfWork.Repository<Common.Entities.Account.User>().Find(skypeWorkflowDto.OwnerId);
                    var tenant = unitOfWork.Repository<Common.Entities.Account.Tenant>().Find(skypeWorkflowDto.OrganizationId);

                    if (user == null || tenant == null)
                    {
                        return new SkypeWorkflowDto() { StatusCode = SystemStatusCode.NotFound, ReasonPhrase = "User or tenant not found." };
                    }

                    skypeWorkflow.User = user;
                    skypeWorkflow.Tenant = tenant;
                    // FirstOrDefault means an unknown Type value leaves SkypeWorkflowType null
                    // rather than failing the create.
                    skypeWorkflow.SkypeWorkflowType = unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflowType>()
                        .All().Where(type => type.Value == skypeWorkflowDto.Type).FirstOrDefault();
                    // New workflows always start inactive, not federation-embedded and not
                    // deleted, whatever the DTO carried.
                    skypeWorkflow.IsActive = false;
                    skypeWorkflow.IsFederationEmbedded = false;
                    skypeWorkflow.Deleted = false;

                    // The first Save runs before the IVR settings are built, so the Id copied into
                    // WorkflowId below is read after the row has been stored.
                    unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Create(skypeWorkflow);
                    unitOfWork.Save();

                    // The Map calls build module entries from the saved workflow; they are added
                    // to its collection and written by the second Save.
                    skypeWorkflow.SkypeResponseModules.Add(new SkypeResponseGroupCallAction().Map(skypeWorkflow));
                    skypeWorkflow.SkypeResponseModules.Add(new SkypeResponseWorkflowStatus().Map(skypeWorkflow));

                    // Default IVR menu: all ten digit options disabled, no main menu option, and
                    // no transcript, welcome, goodbye or language step. UpdateWorkflowIvrSettings
                    // later replaces this serialized text.
                    var ivrMenuSettings = new IvrMenuSettingsDto()
                    {
                        WorkflowId = skypeWorkflow.Id,
                        SkypeWorkflowName = skypeWorkflow.DisplayName,
                        Opt0Enabled = false,
                        Opt1Enabled = false,
                        Opt2Enabled = false,
                        Opt3Enabled = false,
                        Opt4Enabled = false,
                        Opt5Enabled = false,
                        Opt6Enabled = false,
                        Opt7Enabled = false,
                        Opt8Enabled = false,
                        Opt9Enabled = false,
                        MainMenu = IvrMenuSettingsDto.Option.None,
                        Transcript = false,
                        WelcomeMessage = false,
                        GoodBye = false,
                        LanguageSelection = false
                    };

                    // The IVR module gets its settings as serialized text in addition to the
                    // workflow.
                    skypeWorkflow.SkypeResponseModules.Add(new SkypeResponseIvrMenu().Map(skypeWorkflow, ivrMenuSettings.Serialize()));

                    unitOfWork.Save();

                    // The returned DTO is mapped from the entity after both saves, so it carries
                    // the stored Id and the added modules.
                    return Mapper.Map<SkypeWorkflowDto>(skypeWorkflow);
                }
            });
        }

        /// <summary>
        /// Returns one page of a user's non-deleted workflows, newest first, with the count of all
        /// matches. TotalCount is taken before paging. For example, 25 matches with Skip 20 and
        /// PageSize 10 give TotalCount 25 and five workflows.
        /// </summary>
        public SkypeWorkflowListDto ListSkypeWorkflows(SkypeWorkflowSearchDto searchDetails)
        {
            return CallProvisioningService(() =>
            {
                using (var unitOfWork = CreateUnitOfWork())
                {
                    var searchResult = new SkypeWorkflowListDto();
                    // Soft-deleted workflows are excluded before any other filter.
                    var skypeWorkflows = (
                        from workflow in unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().GetAll()
                        where (!workflow.Deleted)
                        select workflow);

                    if (searchDetails != null)
                    {
                        // Both the principal name and the tenant key must match; the owner is
                        // identified by the pair.
                        skypeWorkflows = skypeWorkflows.Where(workflow => workflow.User.UserPrincipalName == searchDetails.UserPrincipalName &&
                            workflow.Tenant.TenantKey == searchDetails.TenantName);

                        // The keyword filter is applied only for a non-empty keyword, as a
                        // substring match on DisplayName.
                        if (!string.IsNullOrEmpty(searchDetails.Keyword))
                            skypeWorkflows = skypeWorkflows.Where(workflow => workflow.DisplayName.Contains(searchDetails.Keyword));
                    }
                    else
                    {
                        // With no search details the query is emptied, so the result has count 0
                        // and NotFound status.
                        skypeWorkflows = skypeWorkflows.Take(0);
                    }

                    // Without search details, skip and page size fall back to 0; Take(0) then
                    // returns no rows.
                    var skip = searchDetails != null ? searchDetails.Skip : 0;
                    var pageSize = searchDetails != null ? searchDetails.PageSize : 0;

                    searchResult.TotalCount = skypeWorkflows.Count();
                    // Sorting by CreatedDate descending happens before Skip and Take, so pages
                    // stay in newest-first order.
                    searchResult.SkypeWorkflows = Mapper.Map<List<SkypeWorkflowDto>>(skypeWorkflows.OrderByDescending(workflow => workflow.CreatedDate).Skip(skip).Take(pageSize).ToList());
                    // Status depends on the total match count, not the page. A Skip past the last
                    // match still gives OK with an empty list.
                    searchResult.StatusCode = searchResult.TotalCount > 0 ? SystemStatusCode.OK : SystemStatusCode.NotFound;
                    searchResult.ReasonPhrase = searchResult.TotalCount > 0
                        ? "Workflows Returned"
                        : "Workflows Not Found";

                    return searchResult;
                }
            });
        }

        /// <summary>
        /// Reads one workflow by Id and maps it to a DTO with OK status. Unlike
        /// GetSkypeWorkflowGeneralProperties, it does not check the Deleted flag, so a soft-deleted
        /// workflow is still returned.
        /// </summary>
        public SkypeWorkflowDto GetSkypeWorkflowDetails(int skypeWorkflowId)
        {
            return CallProvisioningService(
               () =>
               {
                   using (var unitOfWork = CreateUnitOfWork())
                   {
                       var skypeWorkflow =
                           unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Find(skypeWorkflowId);

                       // Find yields null for an unknown Id, which becomes a NotFound DTO.
                       if (skypeWorkflow == null)
                           return new SkypeWorkflowDto()
                           {
                               StatusCode = SystemStatusCode.NotFound,
                               ReasonPhrase = "Not found"
                           };

                       var skypeWorkflowDto = Mapper.Map<SkypeWorkflowDto>(skypeWorkflow);
                       skypeWorkflowDto.StatusCode = SystemStatusCode.OK;
                       skypeWorkflowDto.ReasonPhrase = Constants.Shared.FoundMsg;

                       return skypeWorkflowDto;
                   }
               });
        }

        /// <summary>
        /// Soft-deletes a workflow by setting its Deleted flag; the row stays stored. An unknown or
        /// already deleted workflow gives NotFound, and a workflow owned by a different user gives
        /// NotAuthorized.
        /// </summary>
        public StatusDto DeleteSkypeWorkflow(SkypeWorkflowDeleteDto deleteSkypeWorkflow)
        {
            return CallProvisioningService(
               () =>
               {
                   using (var unitOfWork = CreateUnitOfWork())
                   {
                       var skypeWorkflow = unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Find(deleteSkypeWorkflow.SkypeWorkflowId);

                       if (skypeWorkflow == null || skypeWorkflow.Deleted)
                           return new StatusDto()
                           {
                               StatusCode = SystemStatusCode.NotFound,
                               ReasonPhrase = "Not found"
                           };

                       // Single throws unless exactly one user matches the principal name and
                       // tenant key, so an unknown or duplicated user ends here with an exception
                       // rather than a status.
                       var user = unitOfWork.Repository<Common.Entities.Account.User>().Filter(candidate => (candidate.UserPrincipalName == deleteSkypeWorkflow.UserPrincipalName && candidate.Tenant.TenantKey == deleteSkypeWorkflow.TenantId)).Single();
                       // Ownership is checked with != between the workflow's User and the user
                       // just loaded in the same unit of work.
                       if (skypeWorkflow.User != user)
                           return GenerateStatus(SystemStatusCode.NotAuthorized, "Workflow does not belong to user");
                                              
                        // Only the flag changes. ListSkypeWorkflows and
                        // GetSkypeWorkflowGeneralProperties then treat the workflow as missing.
                        skypeWorkflow.Deleted = true;
                        unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Edit(skypeWorkflow);
                        unitOfWork.Save();

                        return GenerateStatus(SystemStatusCode.OK, "Workflow deleted successfully.");
                   }
               });
        }

        /// <summary>
        /// Same lookup and mapping as GetSkypeWorkflowDetails, except that a soft-deleted workflow
        /// is reported as NotFound.
        /// </summary>
        public SkypeWorkflowDto GetSkypeWorkflowGeneralProperties(int workflowId)
        {
            return CallProvisioningService(
                () =>
                {
                    using (var unitOfWork = CreateUnitOfWork())
                    {
                        var skypeWorkflow = unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Find(workflowId);

                        if (skypeWorkflow == null || skypeWorkflow.Deleted)
                            return new SkypeWorkflowDto()
                            {
                                StatusCode = SystemStatusCode.NotFound,
                                ReasonPhrase = "Not found"
                            };

                        var skypeWorkflowDto = Mapper.Map<SkypeWorkflowDto>(skypeWorkflow);
                        skypeWorkflowDto.StatusCode = SystemStatusCode.OK;
                        skypeWorkflowDto.ReasonPhrase = Constants.Shared.FoundMsg;

                        return skypeWorkflowDto;
                    }
                });
        }

        /// <summary>
        /// Sets IsActive from the DTO after the same find and ownership checks as the delete. The
        /// Deleted flag is not checked, so a deleted workflow can still be switched.
        /// </summary>
        public StatusDto UpdateWorkflowActivationStatus(SkypeWorkflowStatusDto skypeWorkflowStatusDto)
        {
            return CallProvisioningService(
                () =>
                {
                    using (var unitOfWork = CreateUnitOfWork())
                    {
                        var skypeWorkflow = unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Find(skypeWorkflowStatusDto.SkypeWorkflowId);

                        if (skypeWorkflow == null)
                            return new StatusDto()
                            {
                                StatusCode = SystemStatusCode.NotFound,
                                ReasonPhrase = "Not found"
                            };

                        // Single throws when no user, or more than one, matches the principal name
                        // and tenant name.
                        var user = unitOfWork.Repository<Common.Entities.Account.User>().Filter(candidate => (candidate.UserPrincipalName == skypeWorkflowStatusDto.UserPrincipalName && candidate.Tenant.TenantKey == skypeWorkflowStatusDto.TenantName)).Single();
                        if (skypeWorkflow.User != user)
                            return GenerateStatus(SystemStatusCode.NotAuthorized, "Workflow does not belong to user");

                        skypeWorkflow.IsActive = skypeWorkflowStatusDto.IsActive;
                        unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Edit(skypeWorkflow);
                        unitOfWork.Save();

                        return GenerateStatus(SystemStatusCode.OK, "Skype workflow activation status updated successfully.");
                    }
                });
        }

        /// <summary>
        /// Sets IsFederationEmbedded from the DTO after the find and ownership checks; everything
        /// else on the workflow is left as it is.
        /// </summary>
        public StatusDto UpdateWorkflowFederationStatus(SkypeWorkflowStatusDto skypeWorkflowStatusDto)
        {
            return CallProvisioningService(
                () =>
                {
                    using (var unitOfWork = CreateUnitOfWork())
                    {
                        var skypeWorkflow = unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Find(skypeWorkflowStatusDto.SkypeWorkflowId);

                        if (skypeWorkflow == null)
                            return new StatusDto()
                            {
                                StatusCode = SystemStatusCode.NotFound,
                                ReasonPhrase = "Not found"
                            };

                        var user = unitOfWork.Repository<Common.Entities.Account.User>().Filter(candidate => (candidate.UserPrincipalName == skypeWorkflowStatusDto.UserPrincipalName && candidate.Tenant.TenantKey == skypeWorkflowStatusDto.TenantName)).Single();
                        if (skypeWorkflow.User != user)
                            return GenerateStatus(SystemStatusCode.NotAuthorized, "Workflow does not belong to user");

                        skypeWorkflow.IsFederationEmbedded = skypeWorkflowStatusDto.IsFederationEmbedded;
                        unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Edit(skypeWorkflow);
                        unitOfWork.Save();
                        return GenerateStatus(SystemStatusCode.OK, "Skype workflow federation status updated successfully.");
                    }
                });
        }

        /// <summary>
        /// Sets the Anonymous flag from IsAnonymous after the find and ownership checks.
        /// </summary>
        public StatusDto UpdateWorkflowAnonymityStatus(SkypeWorkflowStatusDto skypeWorkflowStatusDto)
        {
            return CallProvisioningService(
                () =>
                {
                    using (var unitOfWork = CreateUnitOfWork())
                    {
                        var skypeWorkflow = unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Find(skypeWorkflowStatusDto.SkypeWorkflowId);

                        // This NotFound reply also sets WorkflowSuccess to false explicitly.
                        if (skypeWorkflow == null)
                            return new StatusDto()
                            {
                                StatusCode = SystemStatusCode.NotFound,
                                ReasonPhrase = "Not found",
                                WorkflowSuccess = false
                            };

                        var user = unitOfWork.Repository<Common.Entities.Account.User>().Filter(candidate => (candidate.UserPrincipalName == skypeWorkflowStatusDto.UserPrincipalName && candidate.Tenant.TenantKey == skypeWorkflowStatusDto.TenantName)).Single();
                        if (skypeWorkflow.User != user)
                            return GenerateStatus(SystemStatusCode.NotAuthorized, "Workflow does not belong to user");

                        skypeWorkflow.Anonymous = skypeWorkflowStatusDto.IsAnonymous;
                        unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Edit(skypeWorkflow);
                        unitOfWork.Save();

                        return GenerateStatus(SystemStatusCode.OK, "Skype workflow anonymity status updated successfully.");
                    }
                });
        }

        /// <summary>
        /// Updates the Anonymous and IsFederationEmbedded flags and, when present, renames one
        /// response module of the workflow to the given welcome title. Both edits are committed by
        /// a single Save.
        /// </summary>
        public StatusDto UpdateWorkflowGeneralSettings(SkypeWorkflowGeneralSettingsDto skypeWorkflowSettingsDto)
        {
            return CallProvisioningService(
                () =>
                {
                    using (var unitOfWork = CreateUnitOfWork())
                    {
                        var skypeWorkflow = unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Find(skypeWorkflowSettingsDto.SkypeWorkflowId);

                        if (skypeWorkflow == null)
                            return new StatusDto()
                            {
                                StatusCode = SystemStatusCode.NotFound,
                                ReasonPhrase = "Not found"
                            };

                        var user = unitOfWork.Repository<Common.Entities.Account.User>().Filter(candidate => (candidate.UserPrincipalName == skypeWorkflowSettingsDto.UserPrincipalName && candidate.Tenant.TenantKey == skypeWorkflowSettingsDto.TenantName)).Single();
                        if (skypeWorkflow.User != user)
                            return GenerateStatus(SystemStatusCode.NotAuthorized, "Workflow does not belong to user");

                        skypeWorkflow.Anonymous = skypeWorkflowSettingsDto.Anonymous;
                        skypeWorkflow.IsFederationEmbedded = skypeWorkflowSettingsDto.IsFederationEmbedded;

                        // The module to rename is identified as one of this workflow's modules
                        // with both Class and Method null. FirstOrDefault takes only the first
                        // such module.
                        var skypeResponseModule = unitOfWork.Repository<Common.Entities.Provisioning.SkypeResponseModule>().Filter(sr => sr.Class == null
                                                                                                                                          && sr.Method == null
                                                                                                                                          && sr.SkypeWorkflow_SkypeResponseModules.SkypeWorkflow_Id == skypeWorkflow.Id).FirstOrDefault();

                        // With no such module, only the two workflow flags are saved and the reply
                        // is still OK.
                        if (skypeResponseModule != null)
                        {
                            skypeResponseModule.Name = skypeWorkflowSettingsDto.WelcomeTitle;
                            unitOfWork.Repository<Common.Entities.Provisioning.SkypeResponseModule>().Edit(skypeResponseModule);
                        }

                        unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>().Edit(skypeWorkflow);
                        unitOfWork.Save();

                        return GenerateStatus(SystemStatusCode.OK, "Skype workflow general settings updated successfully.");
                    }
                });
        }

        /// <summary>
        /// Replaces the stored IVR menu settings of a workflow and rewrites the parameters of its
        /// group call action modules from the given call group. The workflow Id is taken from
        /// inside IvrMenuSettings, so that object must not be null.
        /// </summary>
        public StatusDto UpdateWorkflowIvrSettings(SkypeWorkflowIvrSettingsDto skypeWorkflowIvrDto)
        {
            return CallProvisioningService(
                () =>
                {
                    using (var unitOfWork = CreateUnitOfWork())
                    {
                        // The settings are serialized with Json.NET before any lookup. This is the
                        // text that goes into the IVR module's Parameters.
                        string serializedIvrSettings = JsonConvert.SerializeObject(skypeWorkflowIvrDto.IvrMenuSettings);

                        var skypeWorkflow = unitOfWork.Repository<Common.Entities.Provisioning.SkypeWorkflow>()
                            .Find(skypeWorkflowIvrDto.IvrMenuSettings.WorkflowId);

                        if (skypeWorkflow == null)
                            return new StatusDto()
                            {
                                StatusCode = SystemStatusCode.NotFound,
                                ReasonPhrase = "Not found"
                            };

                        var user = unitOfWork.Repository<Common.Entities.Account.User>().Filter(candidate => (candidate.UserPrincipalName == skypeWorkflowIvrDto.UserPrincipalName && candidate.Tenant.TenantKey == skypeWorkflowIvrDto.TenantName)).Single();
                        if (skypeWorkflow.User != user)
                            return GenerateStatus(SystemStatusCode.NotAuthorized, "Workflow does not belong to user");

                        // IVR modules are matched by the assembly-qualified name of
                        // SkypeResponseIvrMenu and its MethodName constant.
                        var ivrResponseModules = unitOfWork.Repository<Common.Entities.Provisioning.SkypeResponseModule>().Filter(
                        skype => skype.Class == typeof(SkypeResponseIvrMenu).AssemblyQualifiedName
                                                                                                                && skype.Method ==
                                                                                                                SkypeResponseIvrMenu.MethodName
                                                                                                                && skype.SkypeWorkflow_SkypeResponseModules.SkypeWorkflow_Id ==
                                                                                                                skypeWorkflow.Id);

                        // Group call modules are matched by the enum description of
                        // GroupCallAction in both the Class and the Method column.
                        var groupCalls = unitOfWork.Repository<Common.Entities.Provisioning.SkypeResponseModule>().Filter(
                            skype => skype.Class == Common.Provisioning.Enumerations.Skype.SkypeResponseModules.GroupCallAction.GetEnumDescription()
                                                                                                                && skype.Method ==
                                                                                                                 Common.Provisioning.Enumerations.Skype.SkypeResponseModules.GroupCallAction.GetEnumDescription()
                                                                                                                && skype.SkypeWorkflow_SkypeResponseModules.SkypeWorkflow_Id ==
                                                                                                                skypeWorkflow.Id);


                        // When the workflow has no IVR module, the method returns null instead of
                        // a StatusDto, before anything has been edited or saved.
                        if (!ivrResponseModules.Any()) return null;
                        //Only update the IVR menu
                        var editSkypeResponseModules = ivrResponseModules.Where(responseModule => responseModule.SkypeWorkflow_SkypeResponseModules.SkypeWorkflow_Id == skypeWorkflow.Id).First();
                        // Only the first matching IVR module gets the new settings text.
                        editSkypeResponseModules.Parameters = serializedIvrSettings;
                        unitOfWork.Repository<Common.Entities.Provisioning.SkypeResponseModule>().Edit(editSkypeResponseModules);

                        // Every matching group call module gets the same Parameters, built from
                        // CallGroup by CallGroupToPEntity. With none, only the IVR module changes.
                        if (groupCalls.Any())
                        {
                            foreach (var skypeResponseModules in groupCalls.Where(responseModule => responseModule.SkypeWorkflow_SkypeResponseModules.SkypeWorkflow_Id == skypeWorkflow.Id))
                            {
                                skypeResponseModules.Parameters = CallGroupToPEntity(skypeWorkflowIvrDto.CallGroup);
                                unitOfWork.Repository<Common.Entities.Provisioning.SkypeResponseModule>().Edit(skypeResponseModules);
                            }
                        }

                        // One Save commits the IVR edit and all group call edits together.
                        unitOfWork.Save();

                        return GenerateStatus(SystemStatusCode.OK, "Skype IVR settings updated successfully.");
                    }
                });
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Converts a group call action DTO into its parameter DTO. Call logging and conference
        /// recording are always off and the message type is always "Text". Only each agent's Email
        /// is copied. Agents is a deferred Select, so it is run when the result is enumerated, and
        /// a null Agents or AnsweringType input would fail.
        /// </summary>
        private SkypeResponseGroupCallActionPDto ToGroupCallActionPDto(SkypeResponseGroupCallActionDto groupCallAction)
        {
            return new SkypeResponseGroupCallActionPDto()
            {
                AnsweringType = groupCallAction.AnsweringType.GetEnumDescription(),
                EnableCallAnonymous = groupCallAction.EnableCallAnonymous,
                EnableCallLog = false,
                EnableConferenceRecording = false,
                EnableTranscript = groupCallAction.EnableTranscript,
                Message = groupCallAction.Message,
                MessageType = "Text",
                Agents = groupCallAction.Agents.Select(ag => new Common.Provisioning.Dtos.Skype.SkypeUserDto()
                {
                    Email = ag.Email
                })
            };
        }

        #endregion
    }
}

#pragma warning restore 1591
