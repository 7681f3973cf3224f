/*
 * Extends StatusModel with a list of application services held in a public field rather than a
 * property.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeApplicationServiceListModel : StatusModel
    {
        public IList<SkypeApplicationServiceModel> ApplicationServices;
    }
}
