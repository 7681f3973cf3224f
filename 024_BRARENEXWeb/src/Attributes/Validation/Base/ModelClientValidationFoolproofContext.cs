using System.Web.Mvc;

namespace BRARENEX.Web.Attributes.Validation.Base
{
    /// <summary>
    /// What a model-aware validation attribute sees of the property it checks: its metadata (value
    /// and the object holding it) and the context of the request or view.
    /// </summary>
    public class ModelClientValidationFoolproofContext
    {
        public ModelClientValidationFoolproofContext(ModelMetadata metadata, ControllerContext controllerContext)
        {
            Metadata = metadata;
            ControllerContext = controllerContext;
        }

        public ModelMetadata Metadata { get; private set; }

        public ControllerContext ControllerContext { get; private set; }

        /// <summary>
        /// The value of the checked property.
        /// </summary>
        public object Model
        {
            get { return Metadata.Model; }
        }

        /// <summary>
        /// The object that holds the checked property.
        /// </summary>
        public object Container
        {
            get { return Metadata.Container; }
        }

        /// <summary>
        /// The field's name as the form posts it: inside a view it carries the template prefix
        /// (e.g. "Order.Total"), elsewhere it is the property name.
        /// </summary>
        public string FullyQualifiedFieldName
        {
            get
            {
                var viewContext = ControllerContext as ViewContext;
                return viewContext != null
                    ? viewContext.ViewData.TemplateInfo.GetFullHtmlFieldName(Metadata.PropertyName)
                    : Metadata.PropertyName;
            }
        }
    }
}
