/*
 * Returns sold add-ons in SoldAddonList together with a separate TotalRecords count.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.AddOns
{
    public class SellAddonsDto : StatusDto
    {

        public IList<SoldAddOnDto> SoldAddonList { get; set; }
        public int TotalRecords { get; set; }

    }
}
