/*
 * Every value passes: IsValid returns true without inspecting its argument, null included.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    public class IPAddressAttribute : ValidationAttribute                                                 
    {
        public override bool IsValid(object value)
        {
            return true;
        }
    }
}
