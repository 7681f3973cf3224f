using System.Collections.Generic;
using System.Dynamic;
using System.Net.Http;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using BRARENEX.Web.Constants;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for call workflow endpoints, covering general data, settings, federation, anonymity
    /// and IVR assignment.
    /// </summary>
    public class SkypeWorkflowsServiceClient : ServiceClientBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeWorkflowListModel GetAllSkypeWorkflows(SkypeWorkflowSearchModel orgSearch)
        {
            // the back end lists the workflows of the owner asking (its UPN, its organization's tenant), a page at a time
            var owner = WorkflowOwner(orgSearch.OrganizationId, orgSearch.OwnerId);
            var pageSize = orgSearch.jTPageSize > 0 ? orgSearch.jTPageSize : 50;
            var response = GetResponse(ApiRoutes.SkypeWorkflows.GetAll, new { IsLite = false, PageSize = pageSize, CurrentPage = orgSearch.jTStartIndex / pageSize + 1, Keyword = string.IsNullOrWhiteSpace(orgSearch.WorkflowName) ? null : orgSearch.WorkflowName.Trim(), OrganizationId = orgSearch.OrganizationId, UserPrincipalName = (string)owner["UserPrincipalName"], TenantName = (string)owner["TenantName"] });
            // none found is answered 404: an empty list
            var workFlows = new SkypeWorkflowListModel { SkypeWorkflows = response.IsSuccessStatusCode ? GetResultModel<List<SkypeWorkflowModel>>(response) : new List<SkypeWorkflowModel>() };
            workFlows.TotalRecords = workFlows.SkypeWorkflows.Count;

            return workFlows;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeWorkflowModel AddSkypeWorkflow(SkypeWorkflowModel orgData)
        {
            // an unknown owner or organization is refused (404, NotFound) with no id: the refusal comes back with its reason
            var workflow = SendStatus<SkypeWorkflowModel>(ApiRoutes.SkypeWorkflows.Add, orgData);
            workflow.IsSuccess = workflow.IsSuccess && workflow.WorkflowId > 0;
            return workflow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteSkypeWorkflow(int workflowId)
        {
            // the back end deletes for the workflow's owner only: its UPN and tenant go with the query
            var workflow = GetSkypeSkypeWorkflowDetail(workflowId);
            var owner = workflow == null ? new JObject() : WorkflowOwner(workflow.OrganizationId, workflow.OwnerId);
            var url = new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SkypeWorkflows.Delete(workflowId).Route);
            url.AddParameter("UserPrincipalName", (string)owner["UserPrincipalName"]);
            url.AddParameter("TenantId", (string)owner["TenantName"]);
            return SendStatus<StatusModel>(HttpMethod.Delete, url);

        }

        /// <summary>
        /// get Skype SkypeWorkflow detail
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns>SkypeWorkflowModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeWorkflowModel GetSkypeSkypeWorkflowDetail(int workflowId)
        {
            // Detail and settings are read from routes of their own; both parse into the same model.
            var response = GetResponse(ApiRoutes.SkypeWorkflows.Detail(workflowId));
            var rolesData = response.IsSuccessStatusCode ? GetResultModel<SkypeWorkflowModel>(response) : null;
            return rolesData;
        }


        /// <summary>
        /// get Skype SkypeWorkflow settings
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns>SkypeWorkflowModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeWorkflowModel GetSkypeSkypeWorkflowSettings(int workflowId)
        {
            // Same model type as the detail call, so fields this endpoint leaves out keep their
            // defaults.
            var response = GetResponse(ApiRoutes.SkypeWorkflows.Settings(workflowId));
            var rolesData = response.IsSuccessStatusCode ? GetResultModel<SkypeWorkflowModel>(response) : null;
            return rolesData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateSkypeWorkflow(SkypeWorkflowModel skypeWorkflowModel)
        {

            // the back end changes a workflow's activation for its owner: the disabled flag goes as its status
            return SendStatus<StatusModel>(ApiRoutes.SkypeWorkflows.Activation(skypeWorkflowModel.WorkflowId), OwnedBody(skypeWorkflowModel.WorkflowId, new { IsActive = !skypeWorkflowModel.IsDisabled, skypeWorkflowModel.IsDisabled }));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel EditFederation(SkypeWorkflowModel skypeWorkflowModel)
        {

            // Federation sends only its flag as the body, not the whole model.
            return SendStatus<StatusModel>(ApiRoutes.SkypeWorkflows.Federation(skypeWorkflowModel.WorkflowId), OwnedBody(skypeWorkflowModel.WorkflowId, new { IsFederationEmbedded = skypeWorkflowModel.IsFederationEnabled }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel EditAnonymity(SkypeWorkflowModel skypeWorkflowModel)
        {

            // Anonymity sends only its flag, as federation does.
            return SendStatus<StatusModel>(ApiRoutes.SkypeWorkflows.Anonymity(skypeWorkflowModel.WorkflowId), OwnedBody(skypeWorkflowModel.WorkflowId, new { IsAnonymous = skypeWorkflowModel.IsAnonymityEnabled }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateIvr(SkypeWorkflowIvrSettingsModel ivrModel)
        {
            // IVR assignment is keyed by WorkflowId in the IVR model, not by an ID field.
            return SendStatus<StatusModel>(ApiRoutes.SkypeWorkflows.Ivr(ivrModel.WorkflowId), OwnedBody(ivrModel.WorkflowId, ivrModel));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel SaveSkypeWorkflowGeneraSettings(SkypeWorkflowGeneralSettingsModel inputModel)
        {
            // General settings are keyed by WorkflowId on the settings model.
            return SendStatus<StatusModel>(ApiRoutes.SkypeWorkflows.UpdateSettings(inputModel.WorkflowId), OwnedBody(inputModel.WorkflowId, inputModel));
        }

        /// <summary>
        /// The owner asking, as the back end's workflow routes name it: the Skype user's UPN and its
        /// organization's system name (the tenant).
        /// </summary>
        private JObject WorkflowOwner(int organizationId, int ownerId)
        {
            var organization = GetResponse(ApiRoutes.SkypeResponseGroups.Organization(organizationId));
            var user = ownerId > 0 ? GetResponse(ApiRoutes.SkypeUsers.GetSkypeUsersById(ownerId)) : null;
            return new JObject
            {
                ["UserPrincipalName"] = user != null && user.IsSuccessStatusCode ? (string)GetResultModel<JObject>(user)?["UserPrincipalName"] : null,
                ["TenantName"] = organization.IsSuccessStatusCode ? (string)GetResultModel<JObject>(organization)?["SystemName"] : null
            };
        }

        /// <summary>
        /// A change's body with the workflow owner's UPN and tenant, which the back end checks.
        /// </summary>
        private JObject OwnedBody(int workflowId, object change)
        {
            var workflow = GetSkypeSkypeWorkflowDetail(workflowId);
            var body = JObject.FromObject(change);
            body.Merge(workflow == null ? new JObject() : WorkflowOwner(workflow.OrganizationId, workflow.OwnerId));
            return body;
        }
    }
}
