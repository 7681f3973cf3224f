using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;


using BRARENEX.Workflow.Apis.Models.QueuedOperation;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;



namespace BRARENEX.Workflow.Apis.Transactions
{
	/// <summary>
	/// Every member here returns null and ignores its arguments, so callers receive null rather
	/// than a DTO or StatusDto for any input.
	/// </summary>
	public class QueuedOperationTransaction : TransactionBase, IQueuedOperationTransaction
	{
		public QueuedOperationDto AddQueuedOperation(QueuedOperationDto queuedOperation)
		{
			return null;
		}

		public StatusDto UpdateQueuedOperation(OperationsDto queuedOperation)
		{
			return null;
		}

		public OperationsDto GetQueuedOperationDetails(int queuedOperationId)
		{
			return null;
		}

		public QueuedOperationsDto GetAllQueuedOperations(QueuedOperationSearchDto profileSearch)
		{
			return null;
		}

		public StatusDto DeleteQueuedOperation(int apiUserId, int queuedOperationId)
		{
			return null;
		}

		/// <summary>
		/// Returns null for every userId, including ids of no existing user.
		/// </summary>
		public StatusDto IsUserScheduledForAdvancedDelete(int userId)
		{
			return null;
		}
	}
}
