/*
 * Holds bandwidth report rows as UsageModel items, null until a caller sets them.
 */
namespace BRARENEX.Web.Models.Configurations
{
    public class BandwidthUsageReportModel : BRARENEX.Web.Models.Shared.TemplateModel
    {
        public BandwidthUsageReportModel(){}public System.Collections.Generic.IList<UsageModel> BandwidthReport {get ;set ;}
    }
}
