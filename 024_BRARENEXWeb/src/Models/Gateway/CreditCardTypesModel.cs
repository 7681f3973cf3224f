/*
 * Carries a list of CreditCardTypeModel items and a TotalRecords count, which is set separately
 * and not derived from the list.
 */
#region Imports 

using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Gateway
{

    public class CreditCardTypesModel:StatusModel
    {
        public IList<CreditCardTypeModel> CreditCardTypes { get; set; }

        public int TotalRecords { get; set; }
    }
}
