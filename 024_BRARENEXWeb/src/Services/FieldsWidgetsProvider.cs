using System;
using BRARENEX.Web.Models;

namespace BRARENEX.Web.Services
{
    /// <summary>
    /// The models of the field widgets a page opens (a picker that fills a field of a form).
    /// </summary>
    public static class FieldsWidgetsProvider
    {
        /// <summary>
        /// A picker of objects of the model type that writes what is picked into the property returnProperty of the
        /// form formId inside containerId.
        /// </summary>
        public static AutocompleteWidgetModel GetAutocompleteModel(Type modelType, string formId, string containerId, string returnProperty)
        {
            return new AutocompleteWidgetModel
            {
                ModelName = modelType.Name,
                FormId = formId,
                ContainerId = containerId,
                ReturnProperty = returnProperty
            };
        }
    }
}
