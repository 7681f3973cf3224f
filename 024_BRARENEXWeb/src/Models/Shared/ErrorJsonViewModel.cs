namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// An action's answer for the page's script: whether it was done, and the message to show.
    /// </summary>
    public class ErrorJsonViewModel
    {
        public ErrorJsonViewModel(bool status, string statusMessage)
        {
            Status = status;
            StatusMessage = statusMessage;
        }

        public bool Status { get; set; }

        public string StatusMessage { get; set; }
    }
}
