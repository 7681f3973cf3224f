using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Extension;
using BRARENEX.Workflow.Apis.Logging;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    /// <summary>
    /// Every value is accepted, whatever its scheme or format.
    /// </summary>
    public class HcUrl : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            return true;
        }       
    }
}
