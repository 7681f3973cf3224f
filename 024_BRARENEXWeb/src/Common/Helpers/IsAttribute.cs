using System;
using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation.Base;
using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Valid when the property's value stands in the operator's relation to the dependent
    /// property's value (e.g. a confirmation EqualTo the password). A subclass named after an
    /// operator (EqualToAttribute, GreaterThanAttribute…) uses that operator unless told another.
    /// </summary>
    public class IsAttribute : ContingentValidationAttribute
    {
        public IsAttribute()
        {
            Operator operatorFromName;
            if (Enum.TryParse(GetType().Name.Replace("Attribute", string.Empty), out operatorFromName))
            {
                Operator = operatorFromName;
            }
        }

        public IsAttribute(Operator @operator, string dependentProperty, string resourceSetKey, string resourceKey)
            : base(dependentProperty, resourceSetKey, resourceKey)
        {
            Operator = @operator;
        }

        public Operator Operator { get; set; }

        /// <summary>
        /// When set, the check passes if exactly one of the two values is null.
        /// </summary>
        public bool PassOnNull { get; set; }

        public override string ClientTypeName
        {
            get { return "is"; }
        }

        public override bool IsValid(object value, object dependentValue, object container)
        {
            if (PassOnNull && (value == null || dependentValue == null) && (value != null || dependentValue != null))
            {
                return true;
            }

            return OperatorMetadata.Get(Operator).IsValid(value, dependentValue);
        }

        protected override IEnumerable<KeyValuePair<string, object>> GetClientValidationParameters()
        {
            foreach (var parameter in base.GetClientValidationParameters())
            {
                yield return parameter;
            }

            yield return new KeyValuePair<string, object>("operator", OperatorMetadata.Get(Operator).ClientName);
            yield return new KeyValuePair<string, object>("passonnull", PassOnNull);
        }
    }
}
