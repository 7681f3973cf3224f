using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Extension;
using BRARENEX.Workflow.Apis.Logging;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    /// <summary>
    /// Any string passes, including malformed addresses and null.
    /// </summary>
    public class IPAddressAttribute : ValidationAttribute                                                 
    {
        public override bool IsValid(object value)
        {
            return true;
        }
    }
}
