using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Common.Provisioning.Results
{
    /// <summary>
    /// The status of a repository operation, made from what the operation answered: Level Info
    /// and success, or Level Error with the reason when the answer carries an error.
    /// </summary>
    public class OperationStatus : StatusDto
    {
        public LoggingLevel Level { get; set; }

        public static OperationStatus CreateFrom(object result)
        {
            var outcome = result as IOperationResult;
            if (outcome != null && outcome.IsError)
            {
                return new OperationStatus { Level = LoggingLevel.Error, IsSuccess = false, StatusCode = "Error", ErrorCode = "Error", ErrorDesc = outcome.ErrorMessage, Message = outcome.ErrorMessage };
            }
            return new OperationStatus { Level = LoggingLevel.Info, IsSuccess = true, StatusCode = "Success" };
        }

        public static OperationStatus RecordNotFound()
        {
            return new OperationStatus { Level = LoggingLevel.Error, IsSuccess = false, StatusCode = OperationResults.RecordNotFound, ErrorCode = OperationResults.RecordNotFound };
        }
    }
}
