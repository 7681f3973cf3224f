/*
 * Adds untyped report data and a report view string to the page template.
 */
namespace BRARENEX.Web.Models.Shared
{
    public class ErrorMsgModel : TemplateModel
    {
        public object ReportData { set; get; }
        public string ReportView { get; set; }
    }
}
