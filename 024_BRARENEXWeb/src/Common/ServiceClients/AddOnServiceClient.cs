using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.AddOns;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every method here returns null whatever it is passed, so callers must check for null before
    /// reading a status or a result list.
    /// </summary>
    public class AddOnServiceClient : ServiceClientBase
    {
        public SellAddonsModel GetAllSoldAddOns(SellAddonSearchModel model)
        {
            return null;
        }

        public StatusModel AddAddon(SellAddOnModel resourceDetail)
        {
            return null;
        }

        public StatusModel UpdateAddon(SellAddOnModel resourceDetail)
        {
            return null;
        }

        public StatusModel UpdateSoldAddon(AddUpdateSoldAddOnModel resourceDetail)
        {
            return null;
        }
        /// <summary>
        /// The id is not checked here; zero or a negative id also yields null.
        /// </summary>
        public StatusModel DeleteAddon(int addOnId)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any id, including one that was never sold.
        /// </summary>
        public SoldAddOnModel GetSoldAddonDetail(int addOnId)
        {
            return null;
        }
    }
}
