/*
 * Carries a request to change one currency's activation flag, named by CurrencyId, with the
 * caller's user id kept out of serialization.
 */
namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Runtime.Serialization;
    using System.Web;

    public class CurrencyIsActivated : StatusDto
    {
        #region Public Properties
        
        public int CurrencyId { get; set; }
        
        /// <summary>
        /// Nullable, so a missing value stays null and is not read as false.
        /// </summary>
        public bool? IsActivated { set; get; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        #endregion
    }
}
