using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// Required field whose message is the caption stored under key in the resource set
    /// resourceSetKey, read in the request's culture when the message is shown. The same rule is
    /// sent to the browser for unobtrusive validation.
    /// </summary>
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

        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            yield return new ModelClientValidationRequiredRule(FormatErrorMessage(metadata.GetDisplayName()));
        }
    }
}
