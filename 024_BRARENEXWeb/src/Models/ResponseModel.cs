namespace BRARENEX.Web.Models
{
    /// <summary>
    /// The outcome of a form's post as the page shows it: success or not, and the text to show.
    /// </summary>
    public class ResponseModel
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }
    }
}
