namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// An agent of a response group: the Skype user called by its email address.
    /// </summary>
    public class SkypeResponseGroupAgentDto
    {
        public string Email { get; set; }
    }
}
