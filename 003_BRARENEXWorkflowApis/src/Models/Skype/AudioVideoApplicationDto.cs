namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// What uses a line URI on the Skype server (a user or a workflow), by name.
    /// </summary>
    public class AudioVideoApplicationDto
    {
        public string Name { get; set; }
    }
}
