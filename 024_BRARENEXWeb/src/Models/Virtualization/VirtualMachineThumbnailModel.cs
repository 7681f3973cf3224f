/*
 * Adds one thumbnail string to the fields StatusModel carries.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VirtualMachineThumbnailModel : StatusModel
    {
        public string Thumbnail { get; set; }
    }
}
