using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation.Base;
using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// Makes a field required while the dependent property's value stands in the operator's
    /// relation to dependentValue (EqualTo when no operator is given); otherwise the field may be
    /// empty. The message is the caption stored under resourceKey in the resource set
    /// resourceSetKey.
    /// </summary>
    public class RequiredIfAttribute : ContingentValidationAttribute
    {
        public RequiredIfAttribute(string dependentProperty, Operator @operator, object dependentValue, string resourceSetKey, string resourceKey)
            : base(dependentProperty, resourceSetKey, resourceKey)
        {
            Operator = @operator;
            DependentValue = dependentValue;
        }

        public RequiredIfAttribute(string dependentProperty, object dependentValue, string resourceSetKey, string resourceKey)
            : this(dependentProperty, Operator.EqualTo, dependentValue, resourceSetKey, resourceKey)
        {
        }

        public Operator Operator { get; set; }

        public object DependentValue { get; set; }

        /// <summary>
        /// True when the dependent property's value makes the field required.
        /// </summary>
        protected bool ConditionHolds(object dependentValue)
        {
            return OperatorMetadata.Get(Operator).IsValid(dependentValue, DependentValue);
        }

        public override bool IsValid(object value, object dependentValue, object container)
        {
            if (ConditionHolds(dependentValue))
            {
                return value != null && !string.IsNullOrEmpty(value.ToString().Trim());
            }

            return true;
        }

        protected override IEnumerable<KeyValuePair<string, object>> GetClientValidationParameters()
        {
            foreach (var parameter in base.GetClientValidationParameters())
            {
                yield return parameter;
            }

            yield return new KeyValuePair<string, object>("operator", OperatorMetadata.Get(Operator).ClientName);
            yield return new KeyValuePair<string, object>("dependentvalue", DependentValue is bool ? DependentValue.ToString().ToLowerInvariant() : DependentValue);
        }
    }
}
