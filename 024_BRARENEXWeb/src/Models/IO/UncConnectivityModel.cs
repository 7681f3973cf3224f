/*
 * Holds a UNC path and its login for a server id, with StatusModel's inherited fields.
 */
namespace BRARENEX.Web.Models.IO
{
    using BRARENEX.Web.Models.Shared;
    public class UncConnectivityModel:StatusModel
    {
        public int ServerId { get; set; }

        public string UncPath { get; set; }

        public string UserName { get; set; }

        public string UserPassword { get; set; }
    }
}
