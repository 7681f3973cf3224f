/*
 * Adds one URL string to the StatusModel base fields.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    public class ViewStatsModel:StatusModel
    {
        public string URL { get; set; }
    }
}
