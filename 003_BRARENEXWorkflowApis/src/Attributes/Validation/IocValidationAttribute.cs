using Autofac;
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
        /// The back end's T from its container; default(T) where there is no container or T is not in it.
        /// </summary>
        protected T Resolve<T>()
        {
            var container = BRARENEX.Workflow.Services.ServiceProvider.Container;
            return container != null && container.IsRegistered<T>() ? container.Resolve<T>() : default(T);
        }   
    }
}
