using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Logging
{
    /// <summary>
    /// Admin page model pairing logging key values with the server address.
    /// </summary>
    public class LoggingValuesModel : TemplateModel
    {
        public List<LoggingValueModel> LoggingKeyvalues { get; set; }

        public string ServerIp { get; set; }
    }
}
