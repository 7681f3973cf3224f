using Newtonsoft.Json;
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.QueuedOperation
{
    /// <summary>
    /// The ApiUserId below is marked IgnoreDataMember, so Json.NET neither writes it in responses
    /// nor binds it from request bodies.
    /// </summary>
    public class QueuedOperationDto: StatusDto
    {
        #region Properties
        /// <summary>
        /// Gets or Sets QueuedOperationId
        /// </summary>
        public Int32 QueuedOperationId { get; set; }

        /// <summary>
        /// Gets or Sets QueuedBy
        /// </summary>
               
        public Int32 QueuedBy { get; set; }

        /// <summary>
        /// Gets or Sets SourceId
        /// </summary>
       
        public Int32 SourceId { get; set; }

        /// <summary>
        /// Gets or Sets SourceName
        /// </summary>
             
        public string SourceName { get; set; }

        /// <summary>
        /// Gets or Sets OperationName 
        /// </summary>
               
        public string OperationName { get; set; }

        /// <summary>
        /// Gets or Sets OperationStatus
        /// </summary>
             
        public string OperationStatus { get; set; }

        /// <summary>
        /// Gets or Sets ConfirmationHash
        /// </summary>
              
        public string ConfirmationHash { get; set; }

        /// <summary>
        /// Gets or Sets IsConfirmed
        /// </summary>
       
        public Boolean IsConfirmed { get; set; }
        /// <summary>
        /// Gets or Sets IsExpired
        /// </summary>
        public Boolean IsExpired { get; set; }
        /// <summary>
        /// Gets or Sets ApiUserId
        /// </summary>
        [IgnoreDataMember]
        public Int32 ApiUserId { get; set; }
        #endregion

    }
	public class OperationsDto : QueuedOperationDto
	{
		#region Properties
		
        /// <summary>
        /// Non-nullable, so an unset value serializes as DateTime.MinValue rather than being left
        /// out.
        /// </summary>
        public DateTime DateRequested { get; set; }
        		
        public DateTime DateCompleted { get; set; }
        		
        public string ErrorDetail { get; set; }

        public string Flag { get; set; }
		#endregion
		
				
	}
    
    public class QueuedOperationsDto : StatusDto
	{
		#region Properties
		/// <summary>
		/// Holds the OperationsDto subtype so each item also carries its dates, error detail and
		/// flag.
		/// </summary>
		public IList<OperationsDto> QueuedOperations { get; set; }
        /// <summary>
        /// Kept separate from the list count so that a paged result can report the full match
        /// count.
        /// </summary>
        public int TotalRecords { get; set; }

        /// <summary>
        /// The operation a start or a cancel changed; 0 when none was.
        /// </summary>
        public int QueuedOperationId { get; set; }

        #endregion
		
				

	}

    public class QueuedOperationSearchDto: PaginationDto
    {
        #region Properties
        /// <summary>
        /// Gets or Sets QueuedBy
        /// </summary>
        public Int32 QueuedBy { get; set; }

        /// <summary>
        /// Unlike the OwnerId on ProviderSearchDto, this one has no IgnoreDataMember, so a caller
        /// can send it in the request and it appears in serialized output.
        /// </summary>
        public Int32 OwnerId { get; set; } 

        /// <summary>
        /// Only the operations this user queued, when given.
        /// </summary>
        public int? ApiUserId { get; set; }
        /// <summary>
        /// Gets or Sets ConfirmationHash
        /// </summary>
        [IgnoreDataMember]
        public string ConfirmationHash { get; set; }

        /// <summary>
        /// Excluded from JSON the same way as ConfirmationHash, so Flag is never read from a
        /// request body and must be assigned on the server side.
        /// </summary>
        [IgnoreDataMember]

        public string Flag { get; set; }
        #endregion
    }
}
