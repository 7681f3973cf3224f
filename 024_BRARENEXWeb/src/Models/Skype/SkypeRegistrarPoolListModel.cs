using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Skype registrar pool search model
    /// </summary>
    public class SkypeRegistrarPoolListModel : StatusModel
    {
        /// <summary>
        /// Public field, so the default model binder skips it; it stays null until code assigns it.
        /// </summary>
        public IList<SkypeRegistrarPoolModel> Pools;
    }
}
