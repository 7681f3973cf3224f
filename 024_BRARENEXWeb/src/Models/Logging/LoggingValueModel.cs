/*
 * Holds one logging setting as a key and its value.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Logging
{
    public class LoggingValueModel : TemplateModel
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
