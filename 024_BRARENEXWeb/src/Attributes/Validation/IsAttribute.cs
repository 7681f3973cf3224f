using System;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// The value of the property must stand in <see cref="Operator"/> to the value of another
    /// property of the model; the message is the caption <c>jsRuleName</c> of the page <c>outsidePartName</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class IsAttribute : ValidationAttribute
    {
        private readonly string _outsidePartName;
        private readonly string _jsRuleName;

        public IsAttribute(Operator @operator, string dependentProperty, string outsidePartName, string jsRuleName)
        {
            Operator = @operator;
            DependentProperty = dependentProperty;
            _outsidePartName = outsidePartName;
            _jsRuleName = jsRuleName;
        }

        public Operator Operator { get; private set; }

        public string DependentProperty { get; private set; }

        /// <summary>
        /// When set, a null on either side passes.
        /// </summary>
        public bool PassOnNull { get; set; }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var property = validationContext.ObjectType.GetProperty(DependentProperty);
            if (property == null)
            {
                return new ValidationResult(string.Format("Unknown property: {0}", DependentProperty));
            }

            var dependentValue = property.GetValue(validationContext.ObjectInstance);
            if (PassOnNull && (value == null || dependentValue == null))
            {
                return ValidationResult.Success;
            }

            if (OperatorMetadata.Get(Operator).IsValid(value, dependentValue))
            {
                return ValidationResult.Success;
            }

            return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
        }

        public override string FormatErrorMessage(string name)
        {
            return Localizer.T(_outsidePartName, _jsRuleName);
        }
    }
}
