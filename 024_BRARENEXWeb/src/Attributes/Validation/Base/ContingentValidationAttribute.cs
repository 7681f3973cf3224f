using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Attributes.Validation.Base
{
    /// <summary>
    /// A model-aware rule that depends on the value of one other property of the same object.
    /// </summary>
    public abstract class ContingentValidationAttribute : ModelAwareValidationAttribute
    {
        protected ContingentValidationAttribute()
        {
        }

        protected ContingentValidationAttribute(string dependentProperty, string resourceSetKey, string resourceKey)
            : base(resourceSetKey, resourceKey)
        {
            DependentProperty = dependentProperty;
        }

        /// <summary>
        /// Name of the property the rule depends on.
        /// </summary>
        public string DependentProperty { get; set; }

        public override bool IsValid(object value, object container)
        {
            return IsValid(value, GetDependentPropertyValue(container), container);
        }

        public abstract bool IsValid(object value, object dependentValue, object container);

        protected override IEnumerable<KeyValuePair<string, object>> GetClientValidationParameters()
        {
            yield return new KeyValuePair<string, object>("dependentproperty", DependentProperty);
        }

        /// <summary>
        /// The dependent property's value on container; a name that is no public property of it
        /// throws.
        /// </summary>
        private object GetDependentPropertyValue(object container)
        {
            var property = container == null ? null : container.GetType().GetProperty(DependentProperty);
            if (property == null)
            {
                throw new InvalidOperationException(string.Format("Unknown property: {0}", DependentProperty));
            }

            return property.GetValue(container, null);
        }
    }
}
