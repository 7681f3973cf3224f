namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Runtime.Serialization;

    public class QuotaUsageSearchDto
    {
        /// <summary>
        /// The usage's period and whether only its last day is asked for.
        /// </summary>
        public System.DateTime? FromDate { get; set; }
        public System.DateTime? ToDate { get; set; }
        public bool IsLast { get; set; }

        private int userId;
        private string flag;
        /// <summary>
        /// Excluded from data-contract serialization, so callers cannot supply it in a request
        /// body.
        /// </summary>
        [IgnoreDataMember]
        public int UserId
        {
            get { return this.userId; }
            set { this.userId = value; }
        }

        /// <summary>
        /// Also hidden from serialization, so it must be set on the server side.
        /// </summary>
        [IgnoreDataMember]
        public string Flag
        {
            get { return this.flag; }
            set { this.flag = value; }
        }
    }
}
