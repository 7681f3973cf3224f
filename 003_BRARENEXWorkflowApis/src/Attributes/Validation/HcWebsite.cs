/*
 * Accepts any value, null included, since IsValid always returns true.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    public class HcWebsite : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            return true;
        }       
    }
}
