namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The paging of a search and of its answer: the page asked for (from 1), its size, the order, and the
    /// number of items found in all (kept as the answer's TotalRecords once the answer holds it).
    /// </summary>
    public class MetaDto
    {
        private int _totalCount;

        public int Page { get; set; } = 1;
        public int Size { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }

        public int TotalCount
        {
            get { return _totalCount; }
            set
            {
                _totalCount = value;
                if (Owner != null) Owner.TotalRecords = value;
            }
        }

        /// <summary>
        /// The answer that carries this paging.
        /// </summary>
        internal Exchange.ExchangeDistributionListsDto Owner { get; set; }
    }
}
