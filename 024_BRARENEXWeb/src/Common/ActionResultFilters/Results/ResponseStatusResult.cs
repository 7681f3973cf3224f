using System.Web.Mvc;

namespace BRARENEX.Web.Common.ActionResultFilters.Results
{
    /// <summary>
    /// An action's status message for the page's script, as plain text: what was done, or why not.
    /// </summary>
    public class ResponseStatusResult : ContentResult
    {
        public ResponseStatusResult(string statusMessage)
        {
            Content = statusMessage;
            ContentType = MimeTypes.TextPlain;
        }
    }
}
