using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.RegularExpressions;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// The whole value must match <see cref="Pattern"/> when <see cref="OtherProperty"/> stands in
    /// <see cref="Operator"/> to <see cref="OtherPropertyValue"/>; the message is the caption
    /// <see cref="ValidationAttribute.ErrorMessageResourceName"/> of the resource set <see cref="ValidationGroup"/>.
    /// Empty values pass.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RegularExpressionIfAttribute : ValidationAttribute
    {
        private readonly object _typeId = new object();

        public RegularExpressionIfAttribute(string pattern)
        {
            Pattern = pattern;
            Operator = Operator.EqualTo;
        }

        public RegularExpressionIfAttribute(string pattern, string otherProperty, object otherPropertyValue, string validationGroup, string key)
            : this(pattern, otherProperty, Operator.EqualTo, otherPropertyValue, validationGroup, key)
        {
        }

        public RegularExpressionIfAttribute(string pattern, string otherProperty, Operator @operator, object otherPropertyValue, string validationGroup, string key)
        {
            Pattern = pattern;
            OtherProperty = otherProperty;
            Operator = @operator;
            OtherPropertyValue = otherPropertyValue;
            ValidationGroup = validationGroup;
            ErrorMessageResourceName = key;
        }

        public string Pattern { get; private set; }

        public string OtherProperty { get; set; }

        public Operator Operator { get; set; }

        public object OtherPropertyValue { get; set; }

        public string ValidationGroup { get; set; }

        public override object TypeId
        {
            get { return _typeId; }
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var property = validationContext.ObjectType.GetProperty(OtherProperty);
            if (property == null)
            {
                return new ValidationResult(string.Format("Unknown property: {0}", OtherProperty));
            }

            var otherValue = property.GetValue(validationContext.ObjectInstance);
            if (!OperatorMetadata.Get(Operator).IsValid(otherValue, OtherPropertyValue))
            {
                return ValidationResult.Success;
            }

            var text = Convert.ToString(value, CultureInfo.CurrentCulture);
            if (string.IsNullOrEmpty(text))
            {
                return ValidationResult.Success;
            }

            var match = Regex.Match(text, Pattern);
            if (match.Success && match.Index == 0 && match.Length == text.Length)
            {
                return ValidationResult.Success;
            }

            return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
        }

        public override string FormatErrorMessage(string name)
        {
            return Localizer.T(ValidationGroup, ErrorMessageResourceName);
        }
    }
}
