using System.Resources;
using BRARENEX.Common.Resources;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Resources
{
    /// <summary>
    /// The texts the panel's pages share (resource set "shared"), in the signed-in user's language;
    /// ResourceManager serves the keys the pages look up by name.
    /// </summary>
    public static class SharedResource
    {
        private static readonly ResourceManager _resourceManager =
            new ResourceManager("BRARENEX.Common.Resources.shared.language", typeof(StringsCaption).Assembly);

        public static ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        public static string RefreshMessageForExchangeOnlie => Localizer.T("shared", "RefreshMessageForExchangeOnlie");
    }
}
