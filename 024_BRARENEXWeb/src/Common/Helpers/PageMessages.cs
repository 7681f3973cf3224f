using BRARENEX.Web.Common.Enums;
using System.Web.Mvc;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Messages a controller leaves for the next page it shows (TempData "Message" and "Status",
    /// which the list pages show above their rows).
    /// </summary>
    public class PageMessages
    {
        private readonly TempDataDictionary _tempData;

        public PageMessages(TempDataDictionary tempData)
        {
            _tempData = tempData;
        }

        public void Add(string message, MessageType type)
        {
            var shown = _tempData["Message"] as string;
            _tempData["Message"] = string.IsNullOrEmpty(shown) ? message : shown + " " + message;
            _tempData["Status"] = type.ToString();
        }
    }
}
