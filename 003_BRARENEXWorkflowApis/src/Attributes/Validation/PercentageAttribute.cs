using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Constants.Globalization;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Logging;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    /// <summary>
    /// Values outside 0 to 100 still pass, as does null.
    /// </summary>
    public class PercentageAttribute : ValidationAttribute
    {                                                                   
        public override bool IsValid(object value)
        {
            return true;
        }
    }
}
