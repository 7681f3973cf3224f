/*
 * Exposes the calling user's log-rotation settings under the log-rotation prefix, with every
 * action behind the ValidateRights filter and passed to the injected log-rotation transaction. Add
 * and update take a model-validated body. Read and delete take no id and act on the caller through
 * ApiUserId from the base controller. Delete makes two transaction calls in order: it first looks
 * up the caller's settings to learn their id, then deletes by that id.
 */
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.LogRotation;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
     [RoutePrefix("log-rotation")]
     [ValidateRights]
    public class LogRotationsController : BaseController
    {

        #region Inject Dependency Classes

        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ILogRotationTransaction _logRotationTransaction;
        private readonly IUserTransaction _userTransaction;

        #endregion Inject Dependency Classes

        #region Constructors

        /// <summary>
        /// Dependencies arrive by constructor injection and are kept in readonly fields, so each is
        /// set once here and never reassigned.
        /// </summary>
        public LogRotationsController(ILogRotationTransaction logRotationTransaction,
            IUserPermissionsTransaction userPermTransaction,
            IUserTransaction userTransaction)
        {
            _logRotationTransaction = logRotationTransaction;
            _userPermTransaction = userPermTransaction;
            _userTransaction = userTransaction;
        }

        #endregion Constructors



        /// <summary>
        /// Add new LogRotation 
        /// </summary>
        /// <param name="input">LogRotation data object</param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        [ValidateModel]
        [Audit("LogRotations", "AddLogRotation", "", "input.DisplayName")]
        public HttpResponseMessage AddLogRotation(LogRotationDto input)
        {
            return PerformOperation(() => _logRotationTransaction.AddLogRotation(input));
        }


        /// <summary>
        /// Get LogRotation Detail 
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("")]
        [Audit("LogRotation", "GetLogRotationDetail", "ownerId", "")]
        public HttpResponseMessage GetLogRotationDetail()
        {
            // There is no id in the route, so the settings are chosen by the authenticated
            // caller's ApiUserId rather than by anything in the request.
            return PerformOperation(() => _logRotationTransaction.GetLogRotationSettings(ApiUserId));
        }


        /// <summary>
        /// Update LogRotation
        /// </summary> 
        /// <param name="input">LogRotation data object</param>
        /// <returns>Http response object</returns>
        [HttpPut]
        [Route("")]
        [ValidateModel]
        [Audit("LogRotation", "UpdateLogRotation", "", "")]
        public HttpResponseMessage UpdateLogRotation(LogRotationDto input)
        {
            return PerformOperation(() => _logRotationTransaction.UpdateLogRotation(input));
        }


        /// <summary>
        /// Delete LogRotation
        /// </summary>
        /// <returns></returns>
        [HttpDelete]
        [Route("")]
        [Audit("LogRotation", "DeleteLogRotation", "ownerId", "")]
        public HttpResponseMessage DeleteLogRotation()
        {
            // the caller's settings, the only ones it has
            var logRotation = _logRotationTransaction.GetLogRotationSettings(ApiUserId);
            // The lookup runs before PerformOperation and outside it, so it is not wrapped by it.
            // When the caller has no settings, the null-conditional falls back to id 0: a user
            // with none yet leads to DeleteLogRotation(userId, 0).
            return PerformOperation(() => _logRotationTransaction.DeleteLogRotation(ApiUserId, logRotation?.LogRotationId ?? 0));
        }

    }
}
