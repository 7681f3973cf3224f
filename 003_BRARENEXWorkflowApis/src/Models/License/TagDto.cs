using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.License
{
    /// <summary>
    /// A tag the licence service keeps for a product: a Skype response queue (QueueTag) made under the
    /// product (ProductTag); the answer carries the tag's Id.
    /// </summary>
    public class TagDto : StatusDto
    {
        public int Id { get; set; }

        public string ProductTag { get; set; }

        public string QueueTag { get; set; }
    }

    /// <summary>
    /// A queue tag renamed from OldQueue to Queue, by the user UpdatedBy.
    /// </summary>
    public class UpdateSkypeQueueTag
    {
        public string OldQueue { get; set; }

        public string Queue { get; set; }

        public int UpdatedBy { get; set; }
    }
}
