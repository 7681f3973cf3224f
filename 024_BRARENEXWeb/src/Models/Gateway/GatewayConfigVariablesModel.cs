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

        /// <summary>
        /// One of the gateway's variables as a row of the owner's variables page: its id and name, the gateway's
        /// value of it, and the owner's.
        /// </summary>
        public int GatewayConfigVariableId { get; set; }
        public string GatewayConfigVariableName { get; set; }
        public string GatewayConfigVariableValue { get; set; }
        public string UserGatewayConfigVariableValue { get; set; }

        /// <summary>
        /// The rows of the owner's variables page, under the gateway's name (the page's title).
        /// </summary>
        public List<GatewayConfigVariablesModel> GatewayConfVariablesList { get; set; }
        public string GatewayName { get; set; }
        public BRARENEX.Web.Common.Enums.ActionItems ActionType { get; set; }
        public BRARENEX.Web.Common.Enums.IconItems Icon { get; set; }

        #endregion
    }
}
