/*
 * One page of resource mailboxes plus the total count, bound from the JSON keys Items and
 * TotalCount.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangeResourceMailboxesModel : PaginationModel
    {
        /// <summary>
        /// Starts empty, so a reply without an Items key still leaves a usable list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Items")]
        public IList<ExchangeResourceMailboxModel> Mailboxes { set; get; } = new List<ExchangeResourceMailboxModel>();
        [Newtonsoft.Json.JsonProperty("TotalCount")]
        public int TotalRecords { set; get; }
    }
}
