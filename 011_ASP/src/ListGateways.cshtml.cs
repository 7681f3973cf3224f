#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Models.Gateway;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.CSharp.CSharpCodeProvider", "4.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Gateway/ListGateways.cshtml")]
    public class _Page_Views_Gateway_ListGateways_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Gateway.GatewaysModel>
    {
        public _Page_Views_Gateway_ListGateways_cshtml()
        {
        }

        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }

        public override void Execute()
        {
            var isPostback = Convert.ToBoolean(Request.QueryString["refreshRow"]);
            var renderString = "";

            if (isPostback)
            {
                ViewBag.OneRow = Model.Gateways.FirstOrDefault();
                renderString = "GridColumns";
            }
            else
            {
                renderString = Model.CurrentPage > 1 ? "GridRows" : "Grid";
            }

            var isAllowed = ViewBag.IsAllowed;
            var isHtml = ViewBag.IsHTML;
            var flag = ViewBag.Flag;

            List<ButtonModel> buttons = new List<ButtonModel>();

            buttons.Add(new ButtonModel { Name = "btnConfigGateway", DisplayText = Localizer.T(Html, "list-gateway", "Configure"), Onclick = "Gateway.ConfigureGateway(this);", Image = "gear.png" });
            if (!isHtml)
            {
                buttons.Add(new ButtonModel { Name = "btnCurrencySettingGateway", DisplayText = Localizer.T(Html, "list-gateway", "CurrencySettings"), Onclick = "Gateway.GatewayCurrencySetting(this);", Image = "gear.png", ShowIf = "Obj.IsConfigured" });
            }
            if (isAllowed)
            {
                buttons.Add(new ButtonModel { Name = "btnConfigGateway", DisplayText = Localizer.T(Html, "integrated-gateways", "Edit"), Onclick = "Gateway.EditGateway(this,' " + isHtml + "');", Image = "edit.png" });
                buttons.Add(new ButtonModel { Name = "btnConfigGateway", DisplayText = Localizer.T(Html, "integrated-gateways", "Delete"), Onclick = "Gateway.DeleteGateway(this);", Image = "delete.png" });
            }
            List<GridColumns> columns = new List<GridColumns>(){ 
                  new GridColumns { IsPrimary = true, ColName ="GatewayId", DataCols ="GatewayId,IsHtml,IsConfigured"}, 
                  new GridColumns { DisplayName =Localizer.T(Html, "list-gateway", "GatewayName"), ColName ="GatewayNameWithImage", ColumnType = ColumnTypes.Raw}, 
                  new GridColumns { DisplayName =Localizer.T(Html, "list-gateway", "IsActivated"), ColName ="IsConfiguredString", ColumnType = ColumnTypes.Raw},};
            
            if (!isHtml)
            {
                columns.Add(new GridColumns { DisplayName = Localizer.T(Html, "list-gateway", "AcceptedCreditCards"), ColName = "DisplayAcceptedCreditCards", ColumnType = ColumnTypes.Raw });
            }

            WriteLiteral("\r\n\r\n");
            WriteLiteral("    ");
            Write(Html.Partial(renderString, new GridModel
    {
        Columns =   columns,
        Data = new List<object>( Model.Gateways),
        PostbackUrl = Url.Action("ListGateways", "Gateway",new { @culture = isHtml, @currency = flag}),
        NoRecordMessage = Localizer.T(Html, "list-gateway", "NoRecordFound"),
        Pages = new GridPages { TotalRecords = Model.TotalRecords },
        Buttons = buttons
    }));
            WriteLiteral("\r\n");
        }
    }
}
#pragma warning restore 1591
