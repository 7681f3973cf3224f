using System;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// The property is required when the dependent property stands in <see cref="Operator"/> to the
    /// dependent value; the message is the caption <c>key</c> of the resource set <c>resourceSetKey</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RequiredIfAttribute : ValidationAttribute
    {
        private readonly string _resourceSetKey;
        private readonly string _key;
        private readonly object _typeId = new object();

        public RequiredIfAttribute(string dependentProperty, Operator @operator, object dependentValue, string resourceSetKey, string key)
        {
            DependentProperty = dependentProperty;
            Operator = @operator;
            DependentValue = dependentValue;
            _resourceSetKey = resourceSetKey;
            _key = key;
        }

        public RequiredIfAttribute(string dependentProperty, object dependentValue, string resourceSetKey, string key)
            : this(dependentProperty, Operator.EqualTo, dependentValue, resourceSetKey, key)
        {
        }

        public string DependentProperty { get; private set; }

        public Operator Operator { get; private set; }

        public object DependentValue { get; private set; }

        /// <summary>
        /// One per instance, so several of these attributes on one property are all kept.
        /// </summary>
        public override object TypeId
        {
            get { return _typeId; }
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var property = validationContext.ObjectType.GetProperty(DependentProperty);
            if (property == null)
            {
                return new ValidationResult(string.Format("Unknown property: {0}", DependentProperty));
            }

            var dependentValue = property.GetValue(validationContext.ObjectInstance);
            if (!OperatorMetadata.Get(Operator).IsValid(dependentValue, DependentValue))
            {
                return ValidationResult.Success;
            }

            if (value == null || (value is string text && string.IsNullOrWhiteSpace(text)))
            {
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
            }

            return ValidationResult.Success;
        }

        public override string FormatErrorMessage(string name)
        {
            return Localizer.T(_resourceSetKey, _key);
        }
    }
}
