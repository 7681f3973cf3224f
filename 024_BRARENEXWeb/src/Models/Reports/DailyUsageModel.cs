/*
 * One day's usage: a count paired with its date held as text.
 */
using System.Web;

namespace BRARENEX.Web.Models.Reports
{
    public class DailyUsageModel
    {
        public long Count { get; set; }
        public string DateText { get; set; }

        public DailyUsageModel()
        {
        }
    }
}
