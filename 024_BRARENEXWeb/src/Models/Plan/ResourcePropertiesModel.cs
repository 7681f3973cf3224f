/*
 * Wraps a list of resource properties with a record total and user fields, and extends
 * TemplateModel rather than PaginationModel.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Plan
{
    public class ResourcePropertiesModel : TemplateModel
    {
        /// <summary>
        /// UserName is the only member here with a validation attribute, so model validation treats
        /// it as required.
        /// </summary>
        [LocalizedRequired("resource-properties", "JS1")]
        public string UserName { get; set; }
        public List<ResourcePropertyModel> ResourceProperties { get; set; }
        public int TotalRecords { get; set; }
        public int UserId { get; set; }
    }
}
