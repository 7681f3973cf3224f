namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The user a request is made by.
    /// </summary>
    public class LoggedInUserDto
    {
        public int UserId { get; set; }
    }
}
