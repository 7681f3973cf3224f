using System;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class QueuedOperationTransaction
    {
        public StatusDto UpdateQueuedOperationStatus(int queuedOperationId, string operationStatus, string errorDetail)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var operations = scope.Repository<QueuedOperation>();
                var entity = operations.GetById(queuedOperationId);
                if (entity == null)
                    return new StatusDto { IsSuccess = false, ErrorDesc = "Queued operation not found." };

                entity.OperationStatus = operationStatus;
                entity.ErrorDetail = errorDetail;
                entity.DateCompleted = DateTime.UtcNow;
                operations.Update(entity);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }
    }
}
