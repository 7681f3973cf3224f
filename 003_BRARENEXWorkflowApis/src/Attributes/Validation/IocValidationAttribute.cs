using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    /// <summary>
    /// Base for rules that fetch their settings through the dependency container.
    /// </summary>
    public abstract class IocValidationAttribute : ValidationAttribute                                                 
    {
        protected IocValidationAttribute()
        {    
        }

        /// <summary>
        /// Yields default(T): null for reference types, zero or equivalent for value types.
        /// </summary>
        protected T Resolve<T>()
        {
            return default(T);
        }   
    }
}
