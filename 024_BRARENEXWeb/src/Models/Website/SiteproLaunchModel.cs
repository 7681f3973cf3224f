/*
 * Adds one API URL string to the shared StatusModel fields.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    public class SiteproLaunchModel : StatusModel
    {
        public  string APIURL { get; set; }
    }
}
