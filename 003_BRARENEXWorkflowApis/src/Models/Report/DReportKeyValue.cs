/*
 * Holds one key and value string pair with no checks; both stay null until set, and either may be
 * empty.
 */
namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class DReportKeyValue
    {
        private string key;
        private string value;
        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
