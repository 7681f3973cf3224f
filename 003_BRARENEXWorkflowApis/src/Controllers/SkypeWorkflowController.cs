using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// All routes restrict the id to an integer of at least 1, so zero or a negative id never
    /// reaches the transaction and does not match any route.
    /// </summary>
    [RoutePrefix("skype/workflows")]
    [ValidateRights]
    public class SkypeWorkflowController : BaseController
    {
        private readonly IUserPermissionsTransaction userPermissionTransaction;
        private readonly IOrganizationTransaction orgTransaction;
        private readonly ISkypeWorkflowTransaction skypeWorkflowTransaction;
        private readonly ILineUriTransaction lineUriTransaction;

        public SkypeWorkflowController(IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction orgTransaction, ISkypeWorkflowTransaction skypeWorkflowTransaction, ILineUriTransaction lineUriTransaction)
        {
            this.userPermissionTransaction = userPermTransaction;
            this.orgTransaction = orgTransaction;
            this.skypeWorkflowTransaction = skypeWorkflowTransaction;
            this.lineUriTransaction = lineUriTransaction;
        }

        /// <summary>
        /// Add a skype workflow.
        /// </summary>
        [Route("")]
        [HttpPost]
        [Audit("SkypeWorkflow", "AddSkypeWorkflow", "", "input.WorkflowName")]
        [ValidateModel]
        public HttpResponseMessage AddSkypeWorkflow(SkypeWorkflowDto input)
        {
            // Creation returns 200 rather than 201, unlike the repository add; clients should not
            // rely on a Created status here.
            var workflowResponse = skypeWorkflowTransaction.AddWorkflow(input);
            return Answer(workflowResponse, "Added new skype workflow sucessfully.");
        }

        /// <summary>
        /// List all existing skype workflows.
        /// </summary>
        [Route("")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage ListSkypeWorkflows([FromUri] SkypeWorkflowSearchDto searchDetails)
        {
            // IsLite is cast from a nullable value, so a request that omits it throws
            // InvalidOperationException instead of falling back to the full listing.
            if ((bool)searchDetails.IsLite)
            {
                // The lite and full searches return the same response shape, and both send 404
                // when nothing matches instead of an empty list.
                var workFlowResponse = skypeWorkflowTransaction.ListSkypeWorkflows(searchDetails).SkypeWorkflows;
                // Any() is evaluated on SkypeWorkflows, so a null result collection would throw
                // here instead of reaching the not-found response.
                this.ThrowNotFoundResponseIf(() => !workFlowResponse.Any(), "Skype workflows not found.");
                return this.ApiResponse(HttpStatusCode.OK, "Skype workflow details.", workFlowResponse);
            }
            else
            {
                var workFlowResponse = skypeWorkflowTransaction.ListSkypeWorkflows(searchDetails).SkypeWorkflows;
                this.ThrowNotFoundResponseIf(() => !workFlowResponse.Any(), "Skype workflows not found.");
                return this.ApiResponse(HttpStatusCode.OK, "Skype workflow details.", workFlowResponse);
            }
        }

        /// <summary>
        /// Get Skype workflow details.
        /// </summary>
        [Route("{workflowId:int:min(1)}", Name = "GetSkypeWorkflowDetails")]
        [HttpGet]
        public HttpResponseMessage GetSkypeWorkflowDetails(int workflowId)
        {
            var workflowDetails = skypeWorkflowTransaction.GetSkypeWorkflowDetails(workflowId);
            return Answer(workflowDetails, "Skype workflow details.");
        }

        /// <summary>
        /// Delete Skype workflow details.
        /// </summary>
        [Route("{workflowId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteSkypeWorkflow(int workflowId, [FromUri] SkypeWorkflowDeleteDto input)
        {
            // Deletion is not audited, unlike adding a workflow.
            // The owner asking (UserPrincipalName, TenantId) comes with the query, as the other routes
            // take it with their bodies.
            input = input ?? new SkypeWorkflowDeleteDto();
            input.SkypeWorkflowId = workflowId;
            return Answer(skypeWorkflowTransaction.DeleteSkypeWorkflow(input), "Skype workflow deleted sucessfully.");
        }

        /// <summary>
        /// Get Skype workflow settings.
        /// </summary>
        [HttpGet]
        [Route("{workflowId:int:min(1)}/settings", Name = "GetSkypeWorkflowSettings")]
        public HttpResponseMessage GetSkypeWorkflowSettings(int workflowId)
        {
            var workflowSettings = skypeWorkflowTransaction.GetSkypeWorkflowGeneralProperties(workflowId);
            return Answer(workflowSettings, "Skype workflow settings.");
        }

        /// <summary>
        /// Update Skype workflow activation status.
        /// </summary>
        [HttpPut]
        [Route("{workflowId:int:min(1)}/activation", Name = "UpdateWorkflowActivationStatus")]
        public HttpResponseMessage UpdateWorkflowActivationStatus(int workflowId, SkypeWorkflowStatusDto workfloeStatusDto)
        {
            // Activation, federation and anonymity updates share SkypeWorkflowStatusDto, so the
            // route alone decides which flag the value applies to.
            workfloeStatusDto.SkypeWorkflowId = workflowId;
            var workflowResponse = skypeWorkflowTransaction.UpdateWorkflowActivationStatus(workfloeStatusDto);
            return Answer(workflowResponse, "Skype workflow activation status updated successfully.");
        }

        /// <summary>
        /// Update Skype workflow federation status.
        /// </summary>
        [HttpPut]
        [Route("{workflowId:int:min(1)}/federation", Name = "UpdateWorkflowFederationStatus")]
        public HttpResponseMessage UpdateWorkflowFederationStatus(int workflowId, SkypeWorkflowStatusDto workfloeStatusDto)
        {
            // Same DTO as the activation update; only the route segment selects federation.
            workfloeStatusDto.SkypeWorkflowId = workflowId;
            var workflowResponse = skypeWorkflowTransaction.UpdateWorkflowFederationStatus(workfloeStatusDto);
            return Answer(workflowResponse, "Skype workflow federation status updated successfully.");
        }

        /// <summary>
        /// Update Skype workflow anonymity status.
        /// </summary>
        [HttpPut]
        [Route("{workflowId:int:min(1)}/anonymity", Name = "UpdateWorkflowAnonymityStatus")]
        public HttpResponseMessage UpdateWorkflowAnonymityStatus(int workflowId, SkypeWorkflowStatusDto workfloeStatusDto)
        {
            // Same DTO as the activation update; only the route segment selects anonymity.
            workfloeStatusDto.SkypeWorkflowId = workflowId;
            var workflowResponse = skypeWorkflowTransaction.UpdateWorkflowAnonymityStatus(workfloeStatusDto);
            return Answer(workflowResponse, "Skype workflow anonymity status updated successfully.");
        }

        /// <summary>
        /// Update Skype workflow general settings.
        /// </summary>
        [Route("{workflowId:int:min(1)}/settings", Name = "UpdateSkypeWorkflowSettings")]
        [HttpPut]
        public HttpResponseMessage UpdateSkypeWorkflowSettings(int workflowId, SkypeWorkflowGeneralSettingsDto skypeWorkflowSettingsDto)
        {
            // These PUT actions carry no ValidateModel filter, so body validation is left to the
            // transaction layer.
            skypeWorkflowSettingsDto.SkypeWorkflowId = workflowId;
            var workflowResponse = skypeWorkflowTransaction.UpdateWorkflowGeneralSettings(skypeWorkflowSettingsDto);
            return Answer(workflowResponse, "Skype workflow settings updated successfully.");
        }

        /// <summary>
        /// Update Skype workflow IVR settings.
        /// </summary>
        [Route("{workflowId:int:min(1)}/ivr", Name = "UpdateWorkflowIvrSettings")]
        [HttpPut]
        public HttpResponseMessage UpdateWorkflowIvrSettings(int workflowId, SkypeWorkflowIvrSettingsDto skypeWorkflowIvrDto)
        {
            // The IVR menu is updated separately from the general settings; a body that fails
            // to bind fails when the route's id is set on it.
            skypeWorkflowIvrDto.WorkflowId = workflowId;
            var workflowResponse = skypeWorkflowTransaction.UpdateWorkflowIvrSettings(skypeWorkflowIvrDto);
            return Answer(workflowResponse, "Skype workflow IVR settings updated successfully.");
        }

        /// <summary>
        /// The outcome with 200, or a failed one (its StatusCode other than OK) with the status it carries:
        /// its HttpStatus where set, else the one its StatusCode names (NotFound 404), else 400.
        /// </summary>
        private HttpResponseMessage Answer(StatusDto outcome, string message)
        {
            HttpStatusCode status;
            if (outcome == null || outcome.StatusCode == null || outcome.StatusCode == SystemStatusCode.OK)
                return this.ApiResponse(HttpStatusCode.OK, message, outcome);
            return Request.CreateResponse(outcome.HttpStatus != 0 ? outcome.HttpStatus : Enum.TryParse(outcome.StatusCode, out status) ? status : HttpStatusCode.BadRequest, outcome);
        }
    }
}
