/*
 * Both types derive from StatusDto: one carries a user's unbilled amount in two forms, plain and
 * in the payer's currency, and the other wraps a list of these with a total record count.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class UnbilledUserDto : StatusDto
    {
        public UnbilledUserDto()
        {
        }

        public int UserId { get; set; }
        public string UserName { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountInPayerCurrency { get; set; }
    }

    public class UnbilledUsersDto : StatusDto
    {
        public UnbilledUsersDto()
        {
        }

        /// <summary>
        /// The constructor does not set this list, so it stays null until it is assigned.
        /// </summary>
        public IList<UnbilledUserDto> UnbilledUsers { get; set; }
        public int TotalRecords { get; set; }
    }
}
