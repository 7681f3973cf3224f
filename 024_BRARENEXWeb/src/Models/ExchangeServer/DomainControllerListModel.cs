/*
 * Wraps a list of domain controller entries together with whatever status data StatusModel
 * carries.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class DomainControllerListModel:StatusModel
    {
        /// <summary>
        /// Null until assigned; no empty list is created here.
        /// </summary>
        public IList<DomainControllerModel> DomainControllers { get; set; }
    }
}
