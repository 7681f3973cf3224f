using System;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// Makes a field required unless the dependent property holds the given value (compared as
    /// text); the message is the caption stored under key in the resource set resourceSetKey.
    /// </summary>
    public class RequiredIfNotAttribute : ValidationAttribute
    {
        private readonly string _dependentProperty;
        private readonly object _dependentValue;
        private readonly string _resourceSetKey;
        private readonly string _key;

        public RequiredIfNotAttribute(string dependentProperty, object dependentValue, string resourceSetKey, string key)
        {
            _dependentProperty = dependentProperty;
            _dependentValue = dependentValue;
            _resourceSetKey = resourceSetKey;
            _key = key;
        }

        public override string FormatErrorMessage(string name)
        {
            return Localizer.T(_resourceSetKey, _key);
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var property = validationContext.ObjectType.GetProperty(_dependentProperty);
            if (property == null)
            {
                return new ValidationResult(string.Format("Unknown property: {0}", _dependentProperty));
            }

            var dependentValue = property.GetValue(validationContext.ObjectInstance);
            if (string.Equals(Convert.ToString(dependentValue), Convert.ToString(_dependentValue), StringComparison.Ordinal))
            {
                return ValidationResult.Success;
            }

            if (value == null || (value is string && string.IsNullOrWhiteSpace((string)value)))
            {
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
            }

            return ValidationResult.Success;
        }
    }
}
