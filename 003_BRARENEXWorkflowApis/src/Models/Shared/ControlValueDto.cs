/*
 * One control value with an IsEnabled flag; ConfigurationItemDto keeps a list of these.
 */
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ControlValueDto
    {       
        //Properties
        public string Value { get; set; }
        public bool IsEnabled { get; set; }
    }
}
