/*
 * Holds panel summary counts, each an int, alongside the status fields inherited from StatusModel.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Reports
{
    public class PanelStatsModel : StatusModel
    {
        public PanelStatsModel()
        {
        }

        /// <summary>
        /// Every count defaults to zero until set, so an unset count looks the same as a real zero.
        /// </summary>
        public int Customers { get; set; }

        public int StaffMembers { get; set; }

        public int ServicePlans { get; set; }

        public int SoldPlans { get; set; }

        public int Messages { get; set; }

        public int ClientTickets { get; set; }

        public int MyTickets { get; set; }

        public int SubscribedPlans { get; set; }
    }
}
