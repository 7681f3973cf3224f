using System;

namespace BRARENEX.DAL.Entities
{
    public partial class SkypeQueue
    {
        /// <summary>
        /// The id of the queue's tag at the licence service; the queue's scheduler is named by it.
        /// </summary>
        public int QueueId { get; set; }

        /// <summary>
        /// The licensed product the queue was made under.
        /// </summary>
        public int ProductId { get; set; }

        public DateTime Created { get; set; }

        public DateTime? Updated { get; set; }
    }

    /// <summary>
    /// An endpoint that takes a response queue's calls, with the priority it is offered them in.
    /// </summary>
    public class SkypeQueueEndpointMap
    {
        public int Id { get; set; }

        public int SkypeQueueId { get; set; }

        public int EndpointId { get; set; }

        public int AssignmentPriority { get; set; }

        public bool IsActive { get; set; }

        public DateTime Created { get; set; }

        public int CreatedBy { get; set; }

        public string SubscriptionRefNumber { get; set; }
    }
}
