using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    /// <summary>
    /// Accepts every value, including null, so it never adds a model error.
    /// </summary>
    public class ComplexPassword : IocValidationAttribute
    {
        /// <summary>
        /// Returns true for any input; an empty string also passes.
        /// </summary>
        public override bool IsValid(object value)
        {
            return true;
        }
    }
}
