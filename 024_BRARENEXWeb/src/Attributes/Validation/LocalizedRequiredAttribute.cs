using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// Required field whose message is the caption <c>key</c> of the resource set <c>resourceSetKey</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class LocalizedRequiredAttribute : RequiredAttribute, IClientValidatable
    {
        private readonly string _resourceSetKey;
        private readonly string _key;

        public LocalizedRequiredAttribute(string resourceSetKey, string key)
        {
            _resourceSetKey = resourceSetKey;
            _key = key;
        }

        public override string FormatErrorMessage(string name)
        {
            return Localizer.T(_resourceSetKey, _key);
        }

        /// <summary>
        /// The same "required" rule the MVC adapter gives a plain Required attribute.
        /// </summary>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            yield return new ModelClientValidationRequiredRule(FormatErrorMessage(metadata.GetDisplayName()));
        }
    }
}
