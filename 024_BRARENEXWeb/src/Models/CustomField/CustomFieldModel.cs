/*
 * Holds one custom field for a template view. It carries plain settable field data plus two
 * read-only strings. Both strings come from a caption delegate assigned in the constructor, so
 * every caption read goes through CaptionInstance, keyed by the "customfields" section.
 */
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

#pragma warning disable 1591

namespace BRARENEX.Web.Models.CustomField
{
    public class CustomFieldModel : TemplateModel
    {
        public CustomFieldModel()
        {
            // Captions must be set here before either caption property is read; invoking an unset
            // delegate would throw NullReferenceException.
            Captions = CaptionInstance;
        }
        private CaptionDelegate Captions { get; set; }

        public int CustomFieldId { get; set; }
        public int OwnerId { get; set; }

        [LocalizedRequired("customfields", "JS2")]
        public string FieldName { get; set; }

        public string ProfileFlagDisplayName
        {
            get
            {
                return Captions("customfields", "ProfileFlagDisplayName");
            }
        }
        public bool Optional { get; set; }
        public string Tag { get; set; }
        public bool IsBilling { get; set; }
        public bool IsGeneral { get; set; }

        public string OptionalString
        {
            get
            {
                // When Optional is false this returns an empty string rather than null.
                return Optional ? Captions("customfields", "OptionalCaption") : "";
            }
        }

    }
}
