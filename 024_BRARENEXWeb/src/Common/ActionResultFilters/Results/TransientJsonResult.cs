using System.Collections.Generic;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Common.ActionResultFilters.Results
{
    /// <summary>
    /// A panel action's JSON answer for the page's script: its data (as it is, or as a grid's rows),
    /// whether the action succeeded, the short message to show with its kind, and the grid to show
    /// again.
    /// </summary>
    public class TransientJsonResult : JsonResult
    {
        private readonly Dictionary<string, object> _answer = new Dictionary<string, object>();

        public TransientJsonResult(object data, JsonResultType resultType = JsonResultType.Default, bool status = true)
        {
            _answer["Status"] = status;
            _answer[resultType == JsonResultType.GridData ? "Rows" : "Data"] = data;
            Data = _answer;
            JsonRequestBehavior = JsonRequestBehavior.AllowGet;
        }

        public TransientJsonResult WithRefreshGridId(RefreshGridId gridId)
        {
            _answer["RefreshGridId"] = gridId.ToString();
            return this;
        }

        public TransientJsonResult WithTransientMessage(string message, TransientMessageType messageType)
        {
            _answer["StatusMessage"] = message;
            _answer["MessageType"] = messageType.ToString();
            _answer["Status"] = messageType != TransientMessageType.Error;
            return this;
        }
    }
}
