using System;
using System.Net;
using System.Net.Http;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The way the organizations' mail-flow rule controllers run an action for an organization
    /// (UserPermissionValidationService): only when the caller has rights over its owner.
    /// </summary>
    public partial class BaseController
    {
        #region Organization permissions

        protected UserPermissionValidation UserPermissionValidationService
        {
            get { return new UserPermissionValidation(ApiUserId); }
        }

        #endregion

        #region Answers

        /// <summary>
        /// A read's answer: 200 with what it found, 404 when nothing, 500 with the error when it
        /// failed.
        /// </summary>
        protected HttpResponseMessage TryCatchGetResponseMessage<T>(Func<T> read)
        {
            return Answer(read, false);
        }

        /// <summary>
        /// A change's answer: 200 with its status, 400 with the reason of a refusal, 500 with the
        /// error when it failed.
        /// </summary>
        protected HttpResponseMessage TryCatchRequestWithApplyContext<T>(Func<T> change) where T : StatusDto
        {
            return Answer(change, true);
        }

        private HttpResponseMessage Answer<T>(Func<T> action, bool isChange)
        {
            try
            {
                var result = action();
                var status = result as StatusDto;
                return result == null ? Request.CreateResponse(HttpStatusCode.NotFound)
                    : Request.CreateResponse(isChange && !status.IsSuccess ? HttpStatusCode.BadRequest : HttpStatusCode.OK, result);
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                return Request.CreateResponse(HttpStatusCode.InternalServerError, new StatusDto { Message = exception.Message });
            }
        }

        #endregion
    }

    public enum AppResponseStatus
    {
        Success,
        Failed
    }

    /// <summary>
    /// An action's outcome: Failed with its reason, or Success with what it answered (the answer's
    /// HTTP status tells the caller which).
    /// </summary>
    public class AppResponse
    {
        [System.Runtime.Serialization.IgnoreDataMember]
        public AppResponseStatus Status { get; set; }
        public string Message { get; set; }
        public object Result { get; set; }
    }

    /// <summary>
    /// The organization an action is for and its owner, once the caller's rights over it are
    /// checked.
    /// </summary>
    public class OrganizationPermission
    {
        public int OwnerId { get; set; }
        public int OrganizationId { get; set; }
    }

    /// <summary>
    /// Runs an action for an organization when the caller (the host, the owner or the reseller
    /// above it) has rights over it. A refusal of the action (a status not succeeded) fails too.
    /// </summary>
    public class UserPermissionValidation
    {
        private readonly int _apiUserId;

        public UserPermissionValidation(int apiUserId)
        {
            _apiUserId = apiUserId;
        }

        public AppResponse ValidatePermissions<TInput, TResult>(int organizationId, TInput input, IOrganizationTransaction organizationTransaction,
            IUserPermissionsTransaction userPermissionsTransaction, Func<OrganizationPermission, TResult> action)
        {
            var organization = organizationTransaction.GetOrganizationDetails(organizationId);
            if (organization == null)
            {
                return new AppResponse { Status = AppResponseStatus.Failed, Message = Messages.OrganizationNotFound };
            }
            if (_apiUserId == 0 || (organization.OwnerId != 0 && organization.OwnerId != _apiUserId && !userPermissionsTransaction.ValidateRights(_apiUserId, organization.OwnerId)))
            {
                return new AppResponse { Status = AppResponseStatus.Failed, Message = StaticResources.UnAtuthorizedAccessMessage };
            }
            var result = action(new OrganizationPermission { OwnerId = organization.OwnerId, OrganizationId = organization.OrganizationId });
            var status = result as StatusDto;
            // A result answering by its API status code (200 when done) succeeds by that code.
            return status != null && !status.IsSuccess && status.ApiStatusCode != (int)System.Net.HttpStatusCode.OK
                ? new AppResponse { Status = AppResponseStatus.Failed, Message = status.Message, Result = result }
                : new AppResponse { Status = AppResponseStatus.Success, Result = result };
        }

        /// <summary>
        /// The same check for a list of the organization's rules.
        /// </summary>
        public AppResponse ValidatePermissionOfOrganizationUsers<TInput, TResult>(int organizationId, TInput input, IOrganizationTransaction organizationTransaction,
            IUserPermissionsTransaction userPermissionsTransaction, Func<OrganizationPermission, TResult> action)
        {
            return ValidatePermissions(organizationId, input, organizationTransaction, userPermissionsTransaction, action);
        }
    }
}
