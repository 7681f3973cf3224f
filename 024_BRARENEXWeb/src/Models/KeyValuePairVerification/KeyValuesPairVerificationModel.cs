/*
 * Wraps a list of pair records and a record total with the paging state from PaginationModel.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.KeyValuePairVerification
{
    public class KeyValuesPairVerificationModel:PaginationModel
    {
        public KeyValuesPairVerificationModel()
        {
            
        }

        /// <summary>
        /// Not created by the constructor, so it is null until assigned.
        /// </summary>
        public IList<KeyValuePairVerificationModel> KeyValuePairs { get; set; }
        /// <summary>
        /// Set separately from the list, so it can differ from KeyValuePairs.Count.
        /// </summary>
        public int TotalRecords { get; set; }

    }
}
