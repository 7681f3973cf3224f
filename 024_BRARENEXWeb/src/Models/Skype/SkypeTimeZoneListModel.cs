/*
 * Extends StatusModel with a list of time zones, null until assigned.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeTimeZoneListModel : StatusModel
    {
        public IList<SkypeTimeZoneModel> TimeZones { get; set; }
    }
}
