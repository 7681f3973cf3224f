/*
 * Groups invoice detail lines under one source item along with a record count, and treats two
 * items as equal by source id and name.
 */
using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class InvoiceItemsDto : StatusDto, IEquatable<InvoiceItemsDto>
    {
        public InvoiceItemsDto()
        {
        }

        public int SourceItemId { get; set; }
        public string SourceItemName { get; set; }
        public int TotalRecords { get; set; }
        public List<InvoiceDetailDto> InvoiceDetails { get; set; }

        /// <summary>
        /// Compares only SourceItemId and SourceItemName, ordinally, and two null names count as
        /// equal. TotalRecords and InvoiceDetails play no part.
        /// </summary>
        public bool Equals(InvoiceItemsDto other)
        {
            if (other == null)
                return false;
            return SourceItemId == other.SourceItemId && string.Equals(SourceItemName, other.SourceItemName);
        }
    }
}
