/*
 * Carries two plain strings, Image and TypeDesc, with no defaults or validation.
 */
using System.Web;
namespace BRARENEX.Web.Models.Website
{
    public class FilesInfoModel
    {
        public string Image { get; set; }
        public string TypeDesc { get; set; }
    }
}
