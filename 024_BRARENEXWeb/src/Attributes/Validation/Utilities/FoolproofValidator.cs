/*
 * Connects a model-aware validation attribute to MVC validation: the server check and client rule
 * generation each wrap the metadata and controller context in a new foolproof context and pass it
 * to the attribute. A failed server check yields one result whose message is a localized caption
 * when a suitable one exists, or else the attribute's raw error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation.Base;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Attributes.Validation.Utilities
{
    public class FoolproofValidator : DataAnnotationsModelValidator<ModelAwareValidationAttribute>
    {
        public FoolproofValidator(ModelMetadata metadata, ControllerContext context, ModelAwareValidationAttribute attribute)
            : base(metadata, context, attribute)
        {
        }

        public override IEnumerable<ModelValidationResult> Validate(object container)
        {
            var context = new ModelClientValidationFoolproofContext(Metadata, ControllerContext);

            if (Attribute.GetValidationResult(context))
            {
                yield break;
            }

            var section = Caption.ResourceManager.GetResourceSet(Caption.Culture, true, true);

            // The key joins the field path and the error message, so field Order.Start with
            // message Required gives Order.Start_Required.
            string key = context.FullyQualifiedFieldName + "_" + Attribute.ErrorMessage;

            // A missing key yields a default DictionaryEntry whose Value is null, which leaves
            // resourceString null.
            string resourceString = section.OfType<System.Collections.DictionaryEntry>().Where(x => x.Key.ToString() == key).FirstOrDefault().Value as String;
            string formatCaption = null;
            // A caption is used only if it has braces, no escaped double braces and a {0}
            // placeholder.
            if (resourceString != null && resourceString.IndexOfAny(new[] { '{', '}', }) >= 0 && resourceString.IndexOf("{{") < 0 && resourceString.IndexOf("}}") < 0)
            {
                if (resourceString.IndexOf("{0}") >= 0)
                {
                    formatCaption = Caption.GetCaption(key);
                }
            }

            yield return new ModelValidationResult { Message = formatCaption ?? Attribute.ErrorMessage };
        }

        public override IEnumerable<ModelClientValidationRule> GetClientValidationRules()
        {
            var context = new ModelClientValidationFoolproofContext(Metadata, ControllerContext);
            foreach (var rule in Attribute.GetClientValidationRules(context))
            {
                yield return rule;
            }
        }
    }
}
