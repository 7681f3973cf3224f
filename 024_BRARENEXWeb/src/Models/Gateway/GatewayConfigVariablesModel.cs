namespace BRARENEX.Web.Models.Gateway
{
    using System.Collections.Generic;
    using BRARENEX.Web.Models.Shared;

    public class GatewayConfigVariablesModel : TemplateModel
    {
        #region properties

        /// <summary>
        /// Both lists are null until assigned, so callers must handle null as well as empty.
        /// </summary>
        public IList<int> CreditCardTypes { get; set; }

        public IList<GatewayConfigVariableModel> GatewayConfVariables{ get; set; }

        public int GatewayId { get; set; }

        public bool IsConfigured { get; set; }

        public bool IsDefault { get; set; }

        /// <summary>
        /// TotalRecords is set on its own and need not equal the count of GatewayConfVariables.
        /// </summary>
        public int TotalRecords { get; set; }

        #endregion
    }
}
