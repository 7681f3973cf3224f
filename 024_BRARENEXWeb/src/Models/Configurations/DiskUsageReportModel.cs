/*
 * Holds disk report rows as UsageModel items, which stay null until a caller assigns them.
 */
namespace BRARENEX.Web.Models.Configurations
{
    public class DiskUsageReportModel : BRARENEX.Web.Models.Shared.TemplateModel
    {
        public DiskUsageReportModel(){}public System.Collections.Generic.IList<UsageModel> DiskReport {get ;set ;}
    }
}
