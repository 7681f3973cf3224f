/*
 * Accepts every value: IsValid returns true whatever it is given, null included.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    public class FutureDateAttribute : ValidationAttribute
    {    
        public override bool IsValid(object value)
        {
            return true;
        }
    }
}
