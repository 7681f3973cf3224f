using BRARENEX.Workflow.Apis.Models.AddOns;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Add-ons sold to users and their details.
    /// </summary>
    public interface IAddOnsTransaction
    {
        SellAddonDto SellAddon(SellAddonDto addOn);
        SellAddonsDto GetAllAddons(SellAddonSearchDto addOns);
        /// <summary>
        /// The id of the API user making the call is passed in along with the add-on id.
        /// </summary>
        SoldAddonStatusDto DeleteAddon(int addonId, int apiUserId);
        SellAddonDto GetAddonDetails(int soldAddOnId);
        SoldAddOnDto GetSoldAddonDetails(int soldAddOnId);
        StatusDto UpdateSoldAddOn(AddUpdateSoldAddOnDto soldplanaddon);
    }
}
