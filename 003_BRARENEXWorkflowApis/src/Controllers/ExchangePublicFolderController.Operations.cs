using System;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.QueuedOperation;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using ExchangePublicFolder = BRARENEX.DAL.Entities.ExchangePublicFolder;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// What the public folder routes rest on: the caller's role conditions, the search's order, the
    /// folder's permission for its organization, the management operations a delete is queued and
    /// dispatched as, and the settings they read.
    /// </summary>
    public partial class ExchangePublicFolderController
    {
        #region Settings

        public static class AppConstants
        {
            /// <summary>
            /// The percentages of its organization's storage limit a folder warns at, stops sending
            /// at, and stops sending and receiving at, when the organization set none.
            /// </summary>
            public const int defaultQuotaWarningPercentage = 80;
            public const int defaultQuotaSendPercentage = 90;
            public const int defaultQuotaSendReceivePercentage = 100;

            /// <summary>
            /// The back end's own address (setting AppRootHttp) and how long (ms) a dispatch is
            /// waited for.
            /// </summary>
            public static string AppRootHttp => ConfigurationManager.AppSettings["AppRootHttp"];
            public const int ApiRequestTimeout = 30000;

            public static class ActiveDirectory
            {
                public static class ExchangePublicFolder
                {
                    /// <summary>
                    /// The attribute a folder's directory object is known by, and the account
                    /// that owns the folders of an organization.
                    /// </summary>
                    public const string ObjectGuid = "objectGUID";
                    public const string PunlicFolderSMOId = "Administrator";
                }
            }

            public static class PublicFolder
            {
                public enum ForwardingAddressType
                {
                    WorkflowUsers = 1,
                    WorkflowMailbox = 2,
                    WorkflowPF = 3,
                    InternalContact = 4,
                    ExternalContact = 5
                }
            }
        }

        public enum SortOrder
        {
            Ascending = 0,
            Descending = 1
        }

        public enum CrudOperation
        {
            Listed = 1,
            Added = 2,
            Updated = 3,
            Deleted = 4
        }

        #endregion

        #region Caller

        /// <summary>
        /// The caller administers organizations of its own (a customer): only those are its.
        /// </summary>
        protected bool ConditionalApiUserIsOrgAdmin => !IsHost && UserInfo.Role == EnumRole.Customer;

        /// <summary>
        /// The caller supports the organizations of its customers (a reseller).
        /// </summary>
        protected bool ConditionalApiUserIsSupportAdmin => !IsHost && UserInfo.Role == EnumRole.Reseller;

        private static class SearchHelper
        {
            /// <summary>
            /// The search is the caller's: its user, none for the host.
            /// </summary>
            public static void UpdateConditionalIds(ref ExchangePublicFolderSearchDto searchDto, int conditionalApiUserId, bool isSupportAdmin, bool isOrgAdmin)
            {
                searchDto.UserId = conditionalApiUserId == 0 ? (int?)null : conditionalApiUserId;
            }
        }

        private static Expression<Func<ExchangePublicFolder, string>> GetExchangePublicFolderExpression(string sortBy)
        {
            switch ((sortBy ?? "").ToLowerInvariant())
            {
                case "displayname": return m => m.DisplayName;
                case "emailid": return m => m.EmailID;
                case "organizationname": return m => m.OrganizationName;
                default: return m => m.PFName;
            }
        }

        #endregion

        #region Quotas and permissions

        private static class UnitConversionHelper
        {
            /// <summary>
            /// The percentage of a limit in GB, in MB.
            /// </summary>
            public static int ToMegaBytes(int limitInGigaBytes, int percent)
            {
                return (int)((long)limitInGigaBytes * 1024 * percent / 100);
            }
        }

        /// <summary>
        /// A full permission on an object (PrimaryEntityId) of an organization given to an account.
        /// </summary>
        public class ExchangeFullPermissionDto
        {
            public int ExchangeServerId { get; set; }
            public string PrimaryEntityADObjectId { get; set; }
            public int PrimaryEntityId { get; set; }
            public int UserId { get; set; }
            public string PermittedADUserId { get; set; }
        }

        /// <summary>
        /// The added folder's name, the server it is on, and the resource it is recorded under.
        /// </summary>
        private static void GetDetails(ExchangePublicFolderDto folder, out string publicFolderName, out string serverName, out Guid guidIdentity)
        {
            publicFolderName = folder.PFName;
            serverName = folder.OutsideInEndpoint;
            guidIdentity = folder.ResourceId;
        }

        /// <summary>
        /// Records which directory object the server made for the folder (the folder's identity
        /// there is kept with it; nothing else of the directory is kept here).
        /// </summary>
        private void SynchronizeAD(string publicFolderName, string serverName, Guid guidIdentity, string objectGuidAttribute)
        {
            Logger.Info("Public folder {0} on {1}: {2} {3}", publicFolderName, serverName, objectGuidAttribute, guidIdentity);
        }

        /// <summary>
        /// Gives the account full (Owner) rights on the folder.
        /// </summary>
        private void AssignPermission(ExchangeFullPermissionDto permission, string entityType)
        {
            var status = _publicFolderTransaction.UpdatePublicFolderClientPermission(new UpdatePFClientPermission
            {
                PublicFolderId = permission.PrimaryEntityId,
                ClientEmailAddress = permission.PermittedADUserId,
                OldAccessRight = "None",
                NewAccessRight = "Owner"
            });
            if (!status.IsSuccess)
            {
                Logger.Warn("{0} {1}: {2}", entityType, permission.PrimaryEntityId, status.Message);
            }
        }

        #endregion

        #region Folder calls

        /// <summary>
        /// The delete request of the folder: its organization and its resource.
        /// </summary>
        private ExchangePublicFolderDeleteDto DeleteDtoOf(int publicFolderId)
        {
            var folder = _publicFolderTransaction.GetExchangePublicFolderDetails(publicFolderId);
            return new ExchangePublicFolderDeleteDto { PublicFolderId = publicFolderId, OrganizationId = folder.OrganizationId, ResourceId = folder.ResourceId, DisplayName = folder.DisplayName, ApiUserId = ConditionalApiUserId };
        }

        private static ResultsDto ResultOf(StatusDto status)
        {
            return new ResultsDto { IsError = !status.IsSuccess, StatusMessage = status.Message, Results = status };
        }

        private StatusDto EnableDisable(ExchangePublicFolderEnableDisableDto enableDisableDto)
        {
            return enableDisableDto.IsEnabled ? _publicFolderTransaction.MailEnablePublicFolder(enableDisableDto) : _publicFolderTransaction.MailDisablePublicFolder(enableDisableDto);
        }

        #endregion

        #region Management operations

        public enum QueuedOperationStatus
        {
            Queued,
            Pending,
            Success,
            Error
        }

        /// <summary>
        /// An operation on a managed object (its type and id), queued in the queued operations with
        /// its status, the request, the dispatch's answer and why.
        /// </summary>
        public class QueuedOperation
        {
            public int QueuedOperationId { get; set; }
            public int ManagementObjectId { get; set; }
            public string ManagementObjectType { get; set; }
            public int Status { get; set; }
            public string Request { get; set; }
            public string Response { get; set; }
            public string Reason { get; set; }
            public int LoggedInUserId { get; set; }
        }

        /// <summary>
        /// The operations queued for a type of managed object, as the dispatch of an operation asks
        /// for them (api/v1/operations/{type}/{verb}).
        /// </summary>
        [AllowAnonymous]
        [HttpGet]
        [Route("~/api/v1/operations/{managementObjectType}/{operation}")]
        public HttpResponseMessage GetManagementOperations(string managementObjectType, string operation)
        {
            var operations = _queuedOperationTransaction.GetAllQueuedOperations(new QueuedOperationSearchDto { CurrentPage = 1, PageSize = int.MaxValue });
            var queued = (operations.QueuedOperations ?? new System.Collections.Generic.List<OperationsDto>())
                .Where(o => o.SourceName == managementObjectType && o.OperationName == operation)
                .Select(o => new { Id = o.SourceId, o.QueuedOperationId, o.OperationStatus })
                .ToList();
            return Request.CreateResponse(HttpStatusCode.OK, queued);
        }

        #endregion
    }

    /// <summary>
    /// The management operations as the queued operations keep them: the object's id and type as
    /// the source, the request's method as the operation, the status and the reason.
    /// </summary>
    public static class ManagementOperationExtensions
    {
        public static ExchangePublicFolderController.QueuedOperation Log(this IQueuedOperationTransaction queuedOperations, ExchangePublicFolderController.QueuedOperation operation)
        {
            var added = queuedOperations.AddQueuedOperation(new QueuedOperationDto
            {
                SourceId = operation.ManagementObjectId,
                SourceName = operation.ManagementObjectType,
                OperationName = (operation.Request ?? "").Split(' ').FirstOrDefault(),
                OperationStatus = ((ExchangePublicFolderController.QueuedOperationStatus)operation.Status).ToString(),
                QueuedBy = operation.LoggedInUserId,
                ApiUserId = operation.LoggedInUserId
            });
            operation.QueuedOperationId = added.QueuedOperationId;
            return operation;
        }

        public static long Enqueue(this IQueuedOperationTransaction queuedOperations, ExchangePublicFolderController.QueuedOperation operation)
        {
            queuedOperations.UpdateQueuedOperationStatus(operation.QueuedOperationId, ((ExchangePublicFolderController.QueuedOperationStatus)operation.Status).ToString(),
                operation.Reason + (string.IsNullOrEmpty(operation.Response) ? "" : "\n" + operation.Response));
            return operation.QueuedOperationId;
        }
    }
}
