using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    /// <summary>
    /// Represents a class that is used to define operator-specific metadata.
    /// </summary>
    public class OperatorMetadata
    {
        /// <summary>
        /// Stores a static dictionary of operator to its metadata.
        /// </summary>
        private static Dictionary<Operator, OperatorMetadata> operatorMetadata;

        /// <summary>
        /// Gets or sets a function that determines if a given dependent value is valid.
        /// </summary>
        public Func<object, object, bool> IsValid { get; set; }

        /// <summary>
        /// Initializes the <see cref="OperatorMetadata"/> class.
        /// </summary>
        static OperatorMetadata()
        {
            // Each entry maps an operator to a predicate over (value, comparison value); an
            // operator missing from this table makes Get throw KeyNotFoundException, and so also
            // any RequiredIf constructor using it.
            operatorMetadata = new Dictionary<Operator, OperatorMetadata>()
            {
                {
                    Operator.EqualTo, new OperatorMetadata()
                    {
                        IsValid = (value, dependentValue) => object.Equals(value, dependentValue)
                    }
                },
                {
                    Operator.NotEqualTo, new OperatorMetadata()
                    {
                        IsValid = (value, dependentValue) => !object.Equals(value, dependentValue)
                    }
                },
                {
                    Operator.Null, new OperatorMetadata()
                    {
                        IsValid = (value, dependentValue) => value == null
                    }
                },
                {
                    Operator.NotNull, new OperatorMetadata()
                    {
                        IsValid = (value, dependentValue) => value != null
                    }
                },
                {
                    Operator.Empty, new OperatorMetadata()
                    {
                        IsValid = (value, dependentValue) => string.IsNullOrEmpty((string)value)
                    }
                },
                {
                    Operator.NotEmpty, new OperatorMetadata()
                    {
                        IsValid = (value, dependentValue) => !string.IsNullOrEmpty((string)value)
                    }
                },
                {
                    Operator.GreaterThan, new OperatorMetadata()
                    {
                        IsValid = (value, dependentValue) => Convert.ToDecimal(value) > Convert.ToDecimal(dependentValue)
                    }
                },
                {
                    Operator.LessThanOrEqualTo, new OperatorMetadata()
                    {
                        IsValid = (value, dependentValue) => !(Convert.ToDecimal(value) > Convert.ToDecimal(dependentValue))
                    }
                },
                {
                    Operator.LessThan, new OperatorMetadata()
                    {
                        IsValid = (value, dependentValue) => Convert.ToDecimal(value) < Convert.ToDecimal(dependentValue)
                    }
                },
                {
                    Operator.GreaterThanOrEqualTo, new OperatorMetadata()
                    {
                        IsValid = (value, dependentValue) => !(Convert.ToDecimal(value) < Convert.ToDecimal(dependentValue))
                    }
                }
            };
        }

        /// <summary>
        /// Gets the metadata for the specified operator.
        /// </summary>
        public static OperatorMetadata Get(Operator @operator)
        {
            // Throws KeyNotFoundException for an operator with no entry; callers get no null
            // fallback.
            return operatorMetadata[@operator];
        }
    }

    /// <summary>
    /// Checks if the operator is valid based on the specified dependent value.
    /// </summary>
    public class RequiredIfAttribute : ValidationAttribute
    {
        /// <summary>
        /// Gets the name of the dependent property that is checked against the dependent value.
        /// </summary>
        private readonly string dependentProperty;

        /// <summary>
        /// Gets the error code.
        /// </summary>
        private readonly string errorCode;

        /// <summary>
        /// Gets the value against which the dependent value is compared.
        /// </summary>
        private readonly object comparisonValue;

        /// <summary>
        /// Gets the operator.
        /// </summary>
        public Operator Operator
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the metadata.
        /// </summary>
        protected OperatorMetadata Metadata
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequiredIfAttribute"/> class.
        /// </summary>
        /// <param name="dependentProperty">The dependent property.</param>
        /// <param name="operator">The operator.</param>
        /// <param name="dependentValue">The dependent value.</param>
        /// <param name="errorCode">The error code.</param>
        public RequiredIfAttribute(string dependentProperty, Operator @operator, object dependentValue, string errorCode = "10000000")
        {
            this.dependentProperty = dependentProperty;
            this.errorCode = errorCode;
            this.Operator = @operator;
            this.comparisonValue = dependentValue;
            // Resolved once per attribute instance, so an unknown operator fails when the
            // attribute is constructed rather than during validation.
            this.Metadata = OperatorMetadata.Get(@operator);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequiredIfAttribute"/> class.
        /// </summary>
        /// <param name="dependentProperty">The dependent property.</param>
        /// <param name="dependentValue">The dependent value.</param>
        /// <param name="errorCode">The error code.</param>
        public RequiredIfAttribute(string dependentProperty, object dependentValue, string errorCode)
            : this(dependentProperty, Operator.NotNull, dependentValue, errorCode)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequiredIfAttribute"/> class for a text
        /// comparison value (without it such a call took the operator for the value).
        /// </summary>
        public RequiredIfAttribute(string dependentProperty, Operator @operator, string dependentValue)
            : this(dependentProperty, @operator, (object)dependentValue)
        {
        }

        /// <summary>
        /// Checks whether both values are of the same type.
        /// </summary>
        private bool IsSameType(object data, object other)
        {
            // A null on either side counts as a type mismatch, so a null comparison value takes the
            // NotNull fallback branch (IsValid sends a null dependent property to the operator first).
            if (data == null || other == null)
                return false;

            // Exact runtime type match only: an int property compared with a long or a boxed enum
            // compared with its underlying int counts as different types.
            if (data.GetType() == other.GetType())
                return true;

            return false;
        }

        /// <summary>
        /// Checks whether the given value is valid.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="validationContext">The context.</param>
        /// <returns></returns>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Only public instance properties are found; a misspelled or non-public name yields
            // the "Unknown property" result instead of an exception.
            var property = validationContext.ObjectType.GetProperty(this.dependentProperty);

            if (property == null)
                return new ValidationResult(string.Format("Unknown property: {0}", this.dependentProperty));

            // Reads the live value from the object being validated, so it reflects any earlier
            // model binding on that same instance.
            var dependentValue = property.GetValue(validationContext.ObjectInstance);

            bool isValid;
            if (dependentValue == null || this.IsSameType(dependentValue, this.comparisonValue))
            {
                // When the types match (or the dependent property is empty), the operator tests the
                // dependent property's value against the comparison value; when that holds, the
                // validated value is required.
                isValid = !OperatorMetadata.Get(this.Operator).IsValid(dependentValue, this.comparisonValue)
                          || !string.IsNullOrEmpty(Convert.ToString(value));
            }
            else
            {
                // On a type mismatch the operator is ignored and the result depends only on
                // whether the dependent property has a value.
                isValid = OperatorMetadata.Get(Operator.NotNull).IsValid(dependentValue, null);
            }

            if (!isValid)
            {
                // The member name is attached so the failure is reported against the validated
                // field; the message is the one a missing [Required] field has ("The Region field is
                // required."), which the refusal's answer carries (the empty value was no reason).
                return new ValidationResult(new RequiredAttribute().FormatErrorMessage(validationContext.DisplayName), new List<string> { validationContext.MemberName });
            }

            return ValidationResult.Success;
        }
    }
}
