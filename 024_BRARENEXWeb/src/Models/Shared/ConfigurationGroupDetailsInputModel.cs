using System.Collections.Generic;
using BRARENEX.Web.Common.DisplayObjects;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// A page of settings of one group: the page head and the setting items shown.
    /// </summary>
    public class ConfigurationGroupDetailsInputModel
    {
        public BreadCrumbs BreadCrumbs { get; set; }

        public int ModuleId { get; set; }

        public int GroupId { get; set; }

        public IList<ConfigurationItemModel> ItemDetails { get; set; }
    }
}
