using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// A message a page shows at its top: its text (HTML) and its kind.
    /// </summary>
    public class MessageModel
    {
        public string Message { get; set; }
        public MessageType MessageType { get; set; }
    }
}
