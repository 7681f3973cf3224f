using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// An alert email: its subject, the template it is made from (Action, the template's system
    /// name), the address it goes to and the values of the template's tags.
    /// </summary>
    public class EmailHelperDto
    {
        public string Subject { get; set; }
        public string Action { get; set; }
        public string Email { get; set; }
        public Dictionary<string, string> DynamicFieldsDictionary { get; set; }
    }
}
