/*
 * Tracks queued operations through four states, with each method working inside its own
 * UnitOfWorkScope and each write committing before it returns. AddQueuedOperation creates a Queued
 * row. StartQueuedOperation moves it to Started and gives it a fresh confirmation hash.
 * UpdateQueuedOperation finds the row by that hash and confirms it, while CancelQueuedOperation
 * ends a row that is still Queued or Started. Both state moves go through ChangeState, and every
 * row returned to callers is mapped by ToDto.
 */
using System;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;


using BRARENEX.Workflow.Apis.Models.QueuedOperation;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;



namespace BRARENEX.Workflow.Apis.Transactions
{
	/// <summary>
	/// Holds the long-running operations other jobs queue, in the queuedoperation table: an
	/// operation is queued, started (it then waits for the confirmation its hash names), confirmed
	/// or cancelled.
	/// </summary>
	public partial class QueuedOperationTransaction : TransactionBase, IQueuedOperationTransaction
	{
		#region States

		/// <summary>
		/// These exact strings are stored in OperationStatus and compared everywhere below, so a
		/// row holding any other value passes none of the state checks.
		/// </summary>
		private const string Queued = "Queued";
		private const string Started = "Started";
		private const string Confirmed = "Confirmed";
		private const string Cancelled = "Cancelled";

		#endregion

		public QueuedOperationDto AddQueuedOperation(QueuedOperationDto queuedOperation)
		{
			using (var scope = new UnitOfWorkScope())
			{
				// The status is always Queued and DateRequested is the current UTC time, whatever
				// the incoming DTO carries; the caller's ApiUserId is stored as AddedBy.
				var entity = new QueuedOperation
				{
					QueuedBy = queuedOperation.QueuedBy,
					SourceId = queuedOperation.SourceId,
					SourceName = queuedOperation.SourceName,
					OperationName = queuedOperation.OperationName,
					OperationStatus = Queued,
					DateRequested = DateTime.UtcNow,
					AddedBy = queuedOperation.ApiUserId
				};
				scope.Repository<QueuedOperation>().Insert(entity);
				scope.Commit();
				return ToDto(entity);
			}
		}

		/// <summary>
		/// Confirms the started operation whose confirmation hash is given.
		/// </summary>
		public StatusDto UpdateQueuedOperation(OperationsDto queuedOperation)
		{
			using (var scope = new UnitOfWorkScope())
			{
				var operations = scope.Repository<QueuedOperation>();
				// Requiring a non-empty stored hash means a request with an empty hash can never
				// match a row that has no hash yet.
				var entity = operations.FirstOrDefault(o => !string.IsNullOrEmpty(o.ConfirmationHash) && o.ConfirmationHash == queuedOperation.ConfirmationHash);
				// One failure covers a missing row, a row not in Started (so a second confirmation
				// with the same hash fails once the first sets Confirmed) and an expired row.
				if (entity == null || entity.OperationStatus != Started || entity.IsExpired)
					return new StatusDto { IsSuccess = false, ErrorDesc = "No started operation waits for this confirmation." };

				entity.IsConfirmed = true;
				entity.OperationStatus = Confirmed;
				entity.DateCompleted = DateTime.UtcNow;
				operations.Update(entity);
				scope.Commit();
				return new StatusDto { IsSuccess = true };
			}
		}

		public OperationsDto GetQueuedOperationDetails(int queuedOperationId)
		{
			using (var scope = new UnitOfWorkScope())
			{
				var entity = scope.Repository<QueuedOperation>().GetById(queuedOperationId);
				// A missing id still yields a DTO carrying the requested id, with IsSuccess false.
				return entity == null ? new OperationsDto { IsSuccess = false, QueuedOperationId = queuedOperationId, ErrorDesc = "Queued operation not found." } : ToDto(entity);
			}
		}

		public QueuedOperationsDto GetAllQueuedOperations(QueuedOperationSearchDto profileSearch)
		{
			// A null search falls back to defaults, and EnsureValidRange runs before CurrentPage
			// and PageSize are used for paging.
			profileSearch = profileSearch ?? new QueuedOperationSearchDto();
			profileSearch.EnsureValidRange();
			using (var scope = new UnitOfWorkScope())
			{
				// QueuedBy of 0 and a null ApiUserId each turn their filter off; results are
				// sorted newest request first and fully loaded before paging.
				var found = scope.Repository<QueuedOperation>().GetAll()
					.Where(o => profileSearch.QueuedBy == 0 || o.QueuedBy == profileSearch.QueuedBy)
					.Where(o => !profileSearch.ApiUserId.HasValue || o.AddedBy == profileSearch.ApiUserId.Value)
					.OrderByDescending(o => o.DateRequested).ToList();
				return new QueuedOperationsDto
				{
					IsSuccess = true,
					TotalRecords = found.Count,
					QueuedOperations = found.Skip((profileSearch.CurrentPage - 1) * profileSearch.PageSize).Take(profileSearch.PageSize).Select(ToDto).ToList()
				};
			}
		}

		public StatusDto DeleteQueuedOperation(int apiUserId, int queuedOperationId)
		{
			using (var scope = new UnitOfWorkScope())
			{
				var operations = scope.Repository<QueuedOperation>();
				var entity = operations.GetById(queuedOperationId);
				if (entity == null)
					return new StatusDto { IsSuccess = false, ErrorDesc = "Queued operation not found." };
				// The row is deleted whatever its state.
				operations.Delete(entity);
				scope.Commit();
				return new StatusDto { IsSuccess = true };
			}
		}

		/// <summary>
		/// Succeeds when an operation on the user waits in the queue or for its confirmation.
		/// </summary>
		public StatusDto IsUserScheduledForAdvancedDelete(int userId)
		{
			using (var scope = new UnitOfWorkScope())
			{
				// Only Queued or Started rows whose SourceId equals the user id count; Confirmed
				// or Cancelled ones do not.
				var scheduled = scope.Repository<QueuedOperation>().GetAll()
					.Any(o => o.SourceId == userId && (o.OperationStatus == Queued || o.OperationStatus == Started));
				return new StatusDto { IsSuccess = scheduled };
			}
		}

		/// <summary>
		/// Starts a queued operation: it gets the hash its confirmation names. Answers the
		/// operation's id, or 0 when no queued operation has it.
		/// </summary>
		public int StartQueuedOperation(int queuedOperationId)
		{
			return ChangeState(queuedOperationId, Queued, o =>
			{
				o.OperationStatus = Started;
				// Format "N" gives 32 hex digits with no hyphens, and this is the only place a
				// hash is assigned.
				o.ConfirmationHash = Guid.NewGuid().ToString("N");
			});
		}

		/// <summary>
		/// Cancels an operation not yet confirmed. Answers the operation's id, or 0 when none
		/// can be cancelled.
		/// </summary>
		public int CancelQueuedOperation(int queuedOperationId)
		{
			// Passing null lets ChangeState accept either Queued or Started, so Confirmed or
			// Cancelled rows yield 0.
			return ChangeState(queuedOperationId, null, o =>
			{
				o.OperationStatus = Cancelled;
				o.DateCompleted = DateTime.UtcNow;
			});
		}

		#region Helpers

		/// <summary>
		/// Changes an operation in the state given (or, for none, one still queued or started).
		/// </summary>
		private static int ChangeState(int queuedOperationId, string fromState, Action<QueuedOperation> change)
		{
			using (var scope = new UnitOfWorkScope())
			{
				var operations = scope.Repository<QueuedOperation>();
				var entity = operations.GetById(queuedOperationId);
				// A missing row or wrong state returns 0 without saving; otherwise the change
				// runs, then Update and Commit, and the row's own id is returned.
				if (entity == null || (fromState != null ? entity.OperationStatus != fromState : entity.OperationStatus != Queued && entity.OperationStatus != Started))
					return 0;
				change(entity);
				operations.Update(entity);
				scope.Commit();
				return entity.QueuedOperationId;
			}
		}

		/// <summary>
		/// Every mapped DTO reports IsSuccess true, and AddedBy is copied back out as ApiUserId.
		/// </summary>
		private static OperationsDto ToDto(QueuedOperation entity)
		{
			return new OperationsDto
			{
				IsSuccess = true,
				QueuedOperationId = entity.QueuedOperationId,
				QueuedBy = entity.QueuedBy,
				SourceId = entity.SourceId,
				SourceName = entity.SourceName,
				OperationName = entity.OperationName,
				OperationStatus = entity.OperationStatus,
				ConfirmationHash = entity.ConfirmationHash,
				IsConfirmed = entity.IsConfirmed,
				IsExpired = entity.IsExpired,
				ApiUserId = entity.AddedBy,
				DateRequested = entity.DateRequested,
				DateCompleted = entity.DateCompleted,
				ErrorDetail = entity.ErrorDetail
			};
		}

		#endregion
	}
}
