/*
 * Carries one custom error entry for a website as plain settable properties on top of
 * TemplateModel, with OldType and OldContents held beside Type and Contents.
 */
namespace BRARENEX.Web.Models.Website
{
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Attributes.Validation;


    public class CustomErrorModel : TemplateModel

    {

        public int WebsiteId { get; set; }



        public string HttpError { get; set; }



        public string Type { get; set; }



        public string Contents { get; set; }



        /// <summary>
        /// File is validated as required only when Type holds FILE; any other Type leaves it
        /// optional.
        /// </summary>
        [RequiredIf("Type", "FILE", "website-dashboard", "JS7")]

        public string File { get; set; }



        public string URL { get; set; }



        public string OldType { get; set; }



        public string OldContents { get; set; }

    }
}
