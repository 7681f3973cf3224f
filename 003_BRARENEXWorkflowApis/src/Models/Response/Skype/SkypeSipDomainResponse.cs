using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Models.Response.Skype
{
    public class SkypeSipDomainResponse
    {
        public ResponseStatus Status { get; set; }
        public SkypeSipDomainDto SkypeSipDomain { get; set; }
    }
}
