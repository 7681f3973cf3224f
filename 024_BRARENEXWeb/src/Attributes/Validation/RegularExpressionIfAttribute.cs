using System.Collections.Generic;
using System.Text.RegularExpressions;
using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// While the dependent property's value stands in the operator's relation to dependentValue
    /// (EqualTo when no operator is given), a non-empty value must match pattern. The dependent
    /// property, operator, value and message keys may also be given by name (OtherProperty,
    /// Operator, OtherPropertyValue, ValidationGroup, ErrorMessageResourceName).
    /// </summary>
    public class RegularExpressionIfAttribute : RequiredIfAttribute
    {
        public RegularExpressionIfAttribute(string pattern, string dependentProperty, Operator @operator, object dependentValue, string resourceSetKey, string resourceKey)
            : base(dependentProperty, @operator, dependentValue, resourceSetKey, resourceKey)
        {
            Pattern = pattern;
        }

        public RegularExpressionIfAttribute(string pattern, string dependentProperty, object dependentValue, string resourceSetKey, string resourceKey)
            : this(pattern, dependentProperty, Operator.EqualTo, dependentValue, resourceSetKey, resourceKey)
        {
        }

        public RegularExpressionIfAttribute(string pattern)
            : this(pattern, null, Operator.EqualTo, null, null, null)
        {
        }

        public string Pattern { get; private set; }

        public string OtherProperty
        {
            get { return DependentProperty; }
            set { DependentProperty = value; }
        }

        public object OtherPropertyValue
        {
            get { return DependentValue; }
            set { DependentValue = value; }
        }

        public string ValidationGroup
        {
            get { return ResourceSetKey; }
            set { ResourceSetKey = value; }
        }

        public new string ErrorMessageResourceName
        {
            get { return ResourceKey; }
            set { ResourceKey = value; }
        }

        public override bool IsValid(object value, object dependentValue, object container)
        {
            if (ConditionHolds(dependentValue) && value != null && value.ToString() != string.Empty)
            {
                return Regex.Match(value.ToString(), Pattern).Success;
            }

            return true;
        }

        protected override IEnumerable<KeyValuePair<string, object>> GetClientValidationParameters()
        {
            foreach (var parameter in base.GetClientValidationParameters())
            {
                yield return parameter;
            }

            yield return new KeyValuePair<string, object>("pattern", Pattern);
        }
    }
}
