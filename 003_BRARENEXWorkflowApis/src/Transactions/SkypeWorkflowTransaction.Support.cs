using System;
using System.Net;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The unit of work, the call guard and the statuses the Skype workflow transaction's members use.
    /// </summary>
    public partial class SkypeWorkflowTransaction
    {
        #region Fields

        private static readonly NLog.ILogger log = NLog.LogManager.GetCurrentClassLogger();

        #endregion

        #region Helpers

        /// <summary>
        /// A unit of work over the panel's database (committed by its Save).
        /// </summary>
        private UnitOfWorkScope CreateUnitOfWork()
        {
            return UowProvider.CreateUnitOfWork();
        }

        /// <summary>
        /// Runs the call; a failure is logged and answered as an internal error with its message.
        /// </summary>
        private T CallProvisioningService<T>(Func<T> call) where T : StatusDto, new()
        {
            try
            {
                return call();
            }
            catch (Exception ex)
            {
                log.Error(ex, "Skype workflow call failed");
                return new T
                {
                    StatusCode = SystemStatusCode.InternalServerError,
                    ReasonPhrase = ex.Message,
                    Message = ex.Message,
                    HttpStatus = HttpStatusCode.InternalServerError,
                    IsSuccess = false
                };
            }
        }

        /// <summary>
        /// A status with its code and reason; a success when the code is OK.
        /// </summary>
        private StatusDto GenerateStatus(string statusCode, string reasonPhrase)
        {
            return new StatusDto
            {
                StatusCode = statusCode,
                ReasonPhrase = reasonPhrase,
                Message = reasonPhrase,
                IsSuccess = statusCode == SystemStatusCode.OK,
                HttpStatus = statusCode == SystemStatusCode.OK ? HttpStatusCode.OK
                    : statusCode == SystemStatusCode.NotFound ? HttpStatusCode.NotFound
                    : statusCode == SystemStatusCode.NotAuthorized ? HttpStatusCode.Unauthorized
                    : HttpStatusCode.InternalServerError
            };
        }

        /// <summary>
        /// The group's call action as the parameters (JSON) of the workflow's group call module.
        /// </summary>
        private string CallGroupToPEntity(SkypeResponseGroupCallActionDto callGroup)
        {
            return JsonConvert.SerializeObject(ToGroupCallActionPDto(callGroup));
        }

        #endregion
    }
}
