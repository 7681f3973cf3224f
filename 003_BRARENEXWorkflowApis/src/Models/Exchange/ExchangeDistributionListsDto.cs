using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeDistributionListsDto:StatusDto
    {
        /// <summary>
        /// A refusal with its HTTP status and message.
        /// </summary>
        public static new ExchangeDistributionListsDto CreateInstance(int statusCode, string message)
        {
            return CreateInstance<ExchangeDistributionListsDto>(statusCode, message);
        }

        /// <summary>
        /// TotalRecords counts all matches, not just this page, so it can exceed DistributionList's
        /// count.
        /// </summary>
        public List<ExchangeDistributionListDto> DistributionList { get; set; }
        public int TotalRecords { get; set; }

        /// <summary>
        /// The paging of the search answered (its TotalCount is TotalRecords'), not sent.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public MetaDto Meta
        {
            get { return _meta; }
            set { _meta = value; if (value != null) value.Owner = this; }
        }

        private MetaDto _meta;
    }
}
