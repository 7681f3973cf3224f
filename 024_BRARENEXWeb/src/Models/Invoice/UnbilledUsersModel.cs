/*
 * Paged list of users with unbilled amounts; the constructor sets the empty-list message. Each row
 * turns Amount into text through StringHelper.ConvertFromUSDCents without a culture argument.
 */
using System.Collections.Generic;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Invoice
{
    public class UnbilledUsersModel : PaginationModel
    {
        public UnbilledUsersModel()
        {
            EmptyRecordMessage = "No Invoice(s) generated.";
        }

        public IList<UnbilledUserModel> UnbilledUsers { get; set; }

        public int TotalRecords { get; set; }
    }

    public class UnbilledUserModel : TemplateModel
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public decimal AmountInPayerCurrency { get; set; }

        /// <summary>
        /// Formats Amount, not AmountInPayerCurrency.
        /// </summary>
        public string AmountString
        {
            get
            {
                return StringHelper.ConvertFromUSDCents(Amount);
            }
        }


        public decimal Amount { get; set; }
    }
}
