/*
 * Any value, in or out of any range, passes: IsValid returns true without examining it.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    public class PercentageAttribute : ValidationAttribute
    {                                                                   
        public override bool IsValid(object value)
        {
            return true;
        }
    }
}
