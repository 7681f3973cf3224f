/*
 * Plain data holders for per-resource settings: an enabled flag on each, plus two integer sizes on
 * one.
 */
namespace BRARENEX.Workflow.Apis.Models.Resource
{
    public class ExcangeResourceMetadataDto
    {
        public bool Enabled { get; set; }
        public int MailboxSize { get; set; }
        public int IncomingSize { get; set; }
    }

    public class SharepointResourceMetadataDto
    {
        public bool Enabled { get; set; }
    }
}
