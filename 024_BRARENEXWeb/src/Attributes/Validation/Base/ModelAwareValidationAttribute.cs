using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation.Utilities;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Attributes.Validation.Base
{
    /// <summary>
    /// Base of the validation attributes whose rule reads other properties of the model. MVC checks
    /// them through <see cref="FoolproofValidator"/>; elsewhere (Validator, Web API) the object
    /// being validated is the container. The message is the caption stored under ResourceKey in
    /// the resource set ResourceSetKey, read in the request's culture, unless ErrorMessage is set.
    /// </summary>
    public abstract class ModelAwareValidationAttribute : ValidationAttribute
    {
        /// <summary>
        /// Every concrete attribute of this kind is checked by FoolproofValidator in MVC.
        /// </summary>
        static ModelAwareValidationAttribute()
        {
            var baseType = typeof(ModelAwareValidationAttribute);
            Type[] types;
            try
            {
                types = baseType.Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
            }

            foreach (var type in types.Where(t => !t.IsAbstract && baseType.IsAssignableFrom(t)))
            {
                DataAnnotationsModelValidatorProvider.RegisterAdapterFactory(type,
                    (metadata, context, attribute) => new FoolproofValidator(metadata, context, (ModelAwareValidationAttribute)attribute));
            }
        }

        protected ModelAwareValidationAttribute()
        {
        }

        protected ModelAwareValidationAttribute(string resourceSetKey, string resourceKey)
        {
            ResourceSetKey = resourceSetKey;
            ResourceKey = resourceKey;
        }

        /// <summary>
        /// The resource set ("head") of the message.
        /// </summary>
        public string ResourceSetKey { get; set; }

        /// <summary>
        /// The key of the message in its resource set.
        /// </summary>
        public string ResourceKey { get; set; }

        /// <summary>
        /// The message shown when the check fails.
        /// </summary>
        public new string ErrorMessage
        {
            get
            {
                if (base.ErrorMessage != null || ResourceKey == null)
                {
                    return base.ErrorMessage;
                }

                return Localizer.T(ResourceSetKey, ResourceKey);
            }
            set { base.ErrorMessage = value; }
        }

        /// <summary>
        /// Name of the rule in the unobtrusive attributes sent to the browser.
        /// </summary>
        public virtual string ClientTypeName
        {
            get { return GetType().Name.Replace("Attribute", string.Empty).ToLowerInvariant(); }
        }

        /// <summary>
        /// Checks value, held by container.
        /// </summary>
        public abstract bool IsValid(object value, object container);

        public bool GetValidationResult(ModelClientValidationFoolproofContext context)
        {
            return IsValid(context.Model, context.Container);
        }

        public virtual IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelClientValidationFoolproofContext context)
        {
            var rule = new ModelClientValidationRule
            {
                ErrorMessage = ErrorMessage,
                ValidationType = ClientTypeName
            };
            foreach (var parameter in GetClientValidationParameters())
            {
                rule.ValidationParameters.Add(parameter);
            }

            yield return rule;
        }

        public override string FormatErrorMessage(string name)
        {
            return ErrorMessage ?? base.FormatErrorMessage(name);
        }

        protected virtual IEnumerable<KeyValuePair<string, object>> GetClientValidationParameters()
        {
            return Enumerable.Empty<KeyValuePair<string, object>>();
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (IsValid(value, validationContext.ObjectInstance))
            {
                return ValidationResult.Success;
            }

            var memberNames = validationContext.MemberName == null ? null : new[] { validationContext.MemberName };
            return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), memberNames);
        }
    }
}
