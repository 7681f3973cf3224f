/*
 * IsValid returns true for every input, so properties marked with it never fail here.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    public class QuantityAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            return true;
        }
    }
}
