/*
 * IsValid returns true for any value, so this attribute rejects nothing.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    public class HcUrl : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            return true;
        }       
    }
}
