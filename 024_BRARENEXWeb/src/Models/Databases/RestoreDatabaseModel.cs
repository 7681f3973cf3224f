/*
 * Carries the database and website to restore, with the browse path as the only property that
 * carries a validation attribute.
 */
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Databases
{
    public class RestoreDatabaseModel : Shared.TemplateModel
    {
        public int DatabaseId { get; set; }

        [LocalizedRequired("restore", "JS7")]
        public string BrowsePath { get; set; }

        public int WebsiteId { get; set; }
        public string WebsiteName { get; set; }
        public string DatabaseName { get; set; }
        public string RootPath { get; set; }
    }
}
