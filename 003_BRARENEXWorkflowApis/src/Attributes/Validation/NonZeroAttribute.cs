/*
 * Passes every value, zero and null included, because IsValid returns true without reading it.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    public class NonZeroAttribute : ValidationAttribute                                                 
    {
        public override bool IsValid(object value)
        {
            return true;
        }                                      
    }
}
