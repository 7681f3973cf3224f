/*
 * Search criteria for payments by user, payment type and an optional from/to date range, together
 * with the paging fields of PaginationDto.
 */
using System;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Payments
{
    public class PaymentsSearchDto : PaginationDto
    {
        public int UserId { get; set; }

        public string UserName { get; set; }
        public bool IncludeUsersPayments { get; set; }
        public string PaymentType { get; set; }
        public DateTime? ToDate { get; set; }
        public DateTime? FromDate { get; set; }


    }
}
