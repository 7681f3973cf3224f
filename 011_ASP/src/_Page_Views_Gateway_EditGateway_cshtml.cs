#pragma warning disable 1591

namespace ASP {
    #line 1 "..\..\Views\Gateway\EditGateway.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Gateway\EditGateway.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Gateway\EditGateway.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Gateway\EditGateway.cshtml"
    
    #line default
    #line hidden
    
    #line 7 "..\..\Views\Gateway\EditGateway.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\Gateway\EditGateway.cshtml"
    using System.Web.Mvc.Ajax;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\Gateway\EditGateway.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Views\Gateway\EditGateway.cshtml"
    using System.Web.Routing;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\Gateway\EditGateway.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\Gateway\EditGateway.cshtml"
    using BRARENEX.Web.Common.Helpers;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\Gateway\EditGateway.cshtml"
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\Gateway\EditGateway.cshtml"
    using BRARENEX.Web.Models.Gateway;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\Gateway\EditGateway.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\Gateway\EditGateway.cshtml"
    
    #line default
    #line hidden
    
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.WebPages.Compilation", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Gateway/EditGateway.cshtml")]
    public class _Page_Views_Gateway_EditGateway_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Gateway.GatewayModel> {
        
        #line hidden
        
        public _Page_Views_Gateway_EditGateway_cshtml() {
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {
            
            #line 10 "..\..\Views\Gateway\EditGateway.cshtml"
  
    Model.Title = (Model.GatewayId > 0) ? Localizer.T(Html, "edit-gateway","Quick-Link1-EditGateway") : Localizer.T(Html, "edit-gateway","Quick-Link1-AddGateway");

    Model.Title = Model.Title + " (" + Localizer.T(Html, "edit-gateway","Quick-Link1-Gateway-step1") + ")";

    Model.BredCrums = new List<string> { Localizer.T(Html, "edit-gateway","Quick-Link1-Gateways"), (Model.GatewayId > 0) ? Localizer.T(Html, "edit-gateway","Quick-Link1-EditGateway") : Localizer.T(Html, "edit-gateway","Quick-Link1-AddGateway") };

#line default
#line hidden

WriteLiteral("\r\n\r\n");

    AjaxOptions ajaxOptions = new AjaxOptions
        {
            HttpMethod = "Post",
            InsertionMode = InsertionMode.Replace,
            UpdateTargetId = "GatewaySettings",
            OnBegin = "Layout.Loading(true);",
            OnComplete = "Layout.Loading(false);"
        };

WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"GatewaySettings\"");

WriteLiteral(">\r\n\r\n    \r\n");

            
            #line 43 "..\..\Views\Gateway\EditGateway.cshtml"
     using (Ajax.BeginForm("SetGatewaySettings", "Gateway", ajaxOptions, new {@class = "form-horizontal", id = "EditGateway", name = "EditGateway"}))
    {
        #line default
        #line hidden
        
        #line 44 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(Html.AntiForgeryToken());

        
        #line default
        #line hidden
        
        #line 46 "..\..\Views\Gateway\EditGateway.cshtml"
           var next = Localizer.T(Html, "edit-gateway","Next");

        
        #line default
        #line hidden
        
        #line 47 "..\..\Views\Gateway\EditGateway.cshtml"
     

        
        #line default
        #line hidden
WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 49 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(Localizer.T(Html, "edit-gateway","GeneralInformation"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h3>\r\n");

WriteLiteral("        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"GatewayId\"");

WriteLiteral(" name=\"GatewayId\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1389), Tuple.Create("\"", 1413)
            
            #line 50 "..\..\Views\Gateway\EditGateway.cshtml"
, Tuple.Create(Tuple.Create("", 1397), Tuple.Create<System.Object, System.Int32>(Model.GatewayId
            
            #line default
            #line hidden
, 1397), false)
);

WriteLiteral(" />\r\n");

            
            #line 51 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(Html.HiddenFor(m => m.IsHtml));
   // the gateway keeps its activation through an edit (a new one is activated, as EditGateway sets it)
   Write(Html.HiddenFor(m => m.IsActivated));

            
            #line default
            #line hidden
            
            #line 52 "..\..\Views\Gateway\EditGateway.cshtml"
        
            
            #line default
            #line hidden
            
            #line 53 "..\..\Views\Gateway\EditGateway.cshtml"
         if (Model.GatewayId > 0)
        {
            
            #line default
            #line hidden
            
            #line 56 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","GatewayName"), InputMaskHelper.DisplayLabel(Html, Model.GatewayName.ToString(), "")));

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"GatewayName\"");

WriteLiteral(" name=\"GatewayName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1720), Tuple.Create("\"", 1746)
            
            #line 55 "..\..\Views\Gateway\EditGateway.cshtml"
, Tuple.Create(Tuple.Create("", 1728), Tuple.Create<System.Object, System.Int32>(Model.GatewayName
            
            #line default
            #line hidden
, 1728), false)
);

WriteLiteral(" />\r\n");

            
            #line 57 "..\..\Views\Gateway\EditGateway.cshtml"
   
        }
        else
        {
            
            #line default
            #line hidden
            
            #line 60 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","GatewayName"), @Html.TextBoxFor(model => model.GatewayName, new {@class = "form-control mandatory"}), @Html.ValidationMessageFor(m => m.GatewayName)));

            
            #line default
            #line hidden
            
            #line 61 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                                                                                                                    
        }

        
        #line default
        #line hidden
        
        #line 65 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","GatewayURL"), @Html.TextBoxFor(model => model.GatewayUrl, new {@class = "form-control mandatory"}), @Html.ValidationMessageFor(m => m.GatewayUrl)));

        
        #line default
        #line hidden
        
        #line 66 "..\..\Views\Gateway\EditGateway.cshtml"
   

        
        #line default
        #line hidden
WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 69 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(Localizer.T(Html, "edit-gateway","RequestVariables"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h3>\r\n");

            
            #line 71 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardCustomerIdVariable"), @Html.TextBoxFor(model => model.CustomerId, new {@class = "form-control mandatory"}), @Html.ValidationMessageFor(m => m.CustomerId)));

            
            #line default
            #line hidden
            
            #line 72 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardFirstNameVariable"), @Html.TextBoxFor(model => model.FirstName, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.FirstName)));

            
            #line default
            #line hidden
            
            #line 73 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardLastNameVariable"), @Html.TextBoxFor(model => model.LastName, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.LastName)));

            
            #line default
            #line hidden
            
            #line 74 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","PaymentDescriptionVariable"), @Html.TextBoxFor(model => model.Description, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.Description)));

            
            #line default
            #line hidden
            
            #line 75 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardNumberVariable"), @Html.TextBoxFor(model => model.CreditCardNo, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.CreditCardNo)));

            
            #line default
            #line hidden
            
            #line 76 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardTypeVariable"), @Html.TextBoxFor(model => model.CreditCardType, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.CreditCardType)));

            
            #line default
            #line hidden
            
            #line 77 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardCVV2Variable"), @Html.TextBoxFor(model => model.CVV2, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.CVV2)));

            
            #line default
            #line hidden
            
            #line 78 "..\..\Views\Gateway\EditGateway.cshtml"
    

        
            
            #line 80 "..\..\Views\Gateway\EditGateway.cshtml"
         var showuper = "false";
        var showlower = "false";
        
        
            
            #line 84 "..\..\Views\Gateway\EditGateway.cshtml"
         if (Model.ExpDate == "" && Model.ExpiryMonth == "" && Model.ExpiryYear == "")
        {
            
            #line default
            #line hidden
            
            #line 86 "..\..\Views\Gateway\EditGateway.cshtml"
         showuper = "true";
            
            #line default
            #line hidden
            
            #line 87 "..\..\Views\Gateway\EditGateway.cshtml"
        }
        else
        {
            
            #line default
            #line hidden
            
            #line 89 "..\..\Views\Gateway\EditGateway.cshtml"
             if (Model.ExpDate == "")
            {
                
            #line default
            #line hidden
            
            #line 91 "..\..\Views\Gateway\EditGateway.cshtml"
         if (Model.ExpiryMonth != "" || Model.ExpiryYear != "")
                {
                    
            #line default
            #line hidden
            
            #line 93 "..\..\Views\Gateway\EditGateway.cshtml"
             showlower = "true";
                    
            #line default
            #line hidden
            
            #line 94 "..\..\Views\Gateway\EditGateway.cshtml"

                }
                else
                {
                    
            #line default
            #line hidden
            
            #line 97 "..\..\Views\Gateway\EditGateway.cshtml"
                     showuper = "true";
                    
            #line default
            #line hidden
            
            #line 98 "..\..\Views\Gateway\EditGateway.cshtml"

                }
            }
            else
            {
                
            #line default
            #line hidden
            
            #line 101 "..\..\Views\Gateway\EditGateway.cshtml"
                 showuper = "true";
            
            #line default
            #line hidden
            
            #line 102 "..\..\Views\Gateway\EditGateway.cshtml"
            }
        }

        
        #line default
        #line hidden
WriteLiteral("        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"showupper\"");

WriteLiteral(" name=\"showupper\"");

WriteAttribute("value", Tuple.Create(" value=\"", 4464), Tuple.Create("\"", 4484)
            
            #line 105 "..\..\Views\Gateway\EditGateway.cshtml"
    , Tuple.Create(Tuple.Create("", 4472), Tuple.Create<System.Object, System.Int32>(showuper
            
            #line default
            #line hidden
, 4472), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"showlower\"");

WriteLiteral(" name=\"showlower\"");

WriteAttribute("value", Tuple.Create(" value=\"", 4550), Tuple.Create("\"", 4570)
            
            #line 106 "..\..\Views\Gateway\EditGateway.cshtml"
    , Tuple.Create(Tuple.Create("", 4558), Tuple.Create<System.Object, System.Int32>(showlower
            
            #line default
            #line hidden
, 4558), false)
);

WriteLiteral(" />\r\n");

            
            #line 108 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "edit-gateway","SeparateDate"), Html.CheckBox("agree", true, new {onchange="Gateway.ShowHide();"}), null, false, Localizer.T(Html, "edit-gateway","Yes")));

            
            #line default
            #line hidden
            
            #line 109 "..\..\Views\Gateway\EditGateway.cshtml"
   

        
        #line default
        #line hidden
WriteLiteral("        <div class = \"rUpper\" >\r\n");

WriteLiteral("            ");

            
            #line 112 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardExpiryDateVariable"), @Html.TextBoxFor(model => model.ExpDate, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.ExpDate)));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"rLower\"");

WriteLiteral(" >\r\n");

WriteLiteral("            ");

            
            #line 115 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardExpiryMonthVariable"), @Html.TextBoxFor(model => model.ExpiryMonth, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.ExpiryMonth)));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"rLower\"");

WriteLiteral(" >\r\n");

WriteLiteral("            ");

            
            #line 118 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardExpiryYearVariable"), @Html.TextBoxFor(model => model.ExpiryYear, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.ExpiryYear)));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 120 "..\..\Views\Gateway\EditGateway.cshtml"
                                          Write(Localizer.T(Html, "edit-gateway","CardExpiryDateFormat"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 123 "..\..\Views\Gateway\EditGateway.cshtml"
               Write(Html.DropDownListFor(model => model.ExpDateFormat, new SelectList(new string[] { "MMYY", "YYMM", "MM-YY", "MM/YY", "MMYYYY", "MM-YYYY", "MM/YYYY" }, Model.ExpDateFormat), new {@class = "form-control selectbox control-small"}));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </span>\r\n            </div>\r\n        </div>\r\n");

            
            #line 128 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardAddressVariable"), @Html.TextBoxFor(model => model.BillingAddress, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.BillingAddress)));

            
            #line default
            #line hidden
            
            #line 129 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardCityVariable"), @Html.TextBoxFor(model => model.BillingCity, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.BillingCity)));

            
            #line default
            #line hidden
            
            #line 130 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardStateVariable"), @Html.TextBoxFor(model => model.BillingState, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.BillingState)));

            
            #line default
            #line hidden
            
            #line 131 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "edit-gateway","StateCode"), Html.CheckBoxFor(model => model.SendStateCode), null, false, Localizer.T(Html, "edit-gateway","Yes")));

            
            #line default
            #line hidden
            
            #line 132 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardCountryVariable"), @Html.TextBoxFor(model => model.BillingCountry, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.BillingCountry)));

            
            #line default
            #line hidden
            
            #line 133 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "edit-gateway","CountryCode"), Html.CheckBoxFor(model => model.SendCountryCode), null, false, Localizer.T(Html, "edit-gateway","Yes")));

            
            #line default
            #line hidden
            
            #line 134 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardPostalCodeVariable"), @Html.TextBoxFor(model => model.ZipCode, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.ZipCode)));

            
            #line default
            #line hidden
            
            #line 135 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardPhoneNumberVariable"), @Html.TextBoxFor(model => model.BillingPhone, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.BillingPhone)));

            
            #line default
            #line hidden
            
            #line 136 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardFaxVariable"), @Html.TextBoxFor(model => model.BillingFax, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.BillingFax)));

            
            #line default
            #line hidden
            
            #line 137 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CardEmailVariable"), @Html.TextBoxFor(model => model.BillingEmail, new {@class = "form-control"}), @Html.ValidationMessageFor(m => m.BillingEmail)));

            
            #line default
            #line hidden
            
            #line 138 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","DecimalPositionsinAmount"), @Html.TextBoxFor(model => model.DecimalPosition, new {@class = "form-control mandatory control-verysmall"}), @Html.ValidationMessageFor(m => m.DecimalPosition)));

            
            #line default
            #line hidden
            
            #line 139 "..\..\Views\Gateway\EditGateway.cshtml"
    Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","TransactionId"), @Html.TextBoxFor(model => model.TransactionId, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.TransactionId)));

            
            #line default
            #line hidden
            
            #line 140 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","ItemNumberVariable"), @Html.TextBoxFor(model => model.ItemNumber, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.ItemNumber)));

            
            #line default
            #line hidden
            
            #line 141 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","AmountVariable"), @Html.TextBoxFor(model => model.Amount, new {@class = "form-control"}), @Html.ValidationMessageFor(m => m.Amount)));

            
            #line default
            #line hidden
            
            #line 142 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","AmountMultiplier"), @Html.TextBoxFor(model => model.AmountMultiplier, new {@class = "form-control mandatory control-verysmall "}), @Html.ValidationMessageFor(m => m.AmountMultiplier)));

            
            #line default
            #line hidden
            
            #line 143 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","MinimumCharge"), @Html.TextBoxFor(model => model.MinCharge, new {@class = "form-control mandatory control-verysmall"}), @Html.ValidationMessageFor(m => m.MinCharge)));

            
            #line default
            #line hidden
            
            #line 144 "..\..\Views\Gateway\EditGateway.cshtml"
    

        
        #line default
        #line hidden
WriteLiteral("        <!--Custom variable section-->\r\n");

WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 147 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(Localizer.T(Html, "edit-gateway","CustomVariables"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            <span");

WriteLiteral(" class=\"pull-right\"");

WriteLiteral("><a");

WriteLiteral(" class=\"btn btn-primary add_btn btn-xs\"");

WriteLiteral(" href=\"javascript:Gateway.ShowHideCustomFields()\"");

WriteLiteral(" style=\"margin-top: -8px!important;\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 148 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                  Write(Localizer.T(Html, "edit-gateway","AddCustomVariable"));

            
            #line default
            #line hidden
WriteLiteral("</a></span>\r\n        </h3>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"col-sm-12\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"form-group table-responsive\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"rowcount\"");

WriteLiteral(" id=\"rowcount\"");

WriteAttribute("value", Tuple.Create(" value=\"", 11457), Tuple.Create("\"", 11502)
            
            #line 151 "..\..\Views\Gateway\EditGateway.cshtml"
                                                         , Tuple.Create(Tuple.Create("", 11465), Tuple.Create<System.Object, System.Int32>(Model.GatewayCustomVariables.Count()
            
            #line default
            #line hidden
, 11465), false)
);

WriteLiteral(">\r\n\r\n                <table");

WriteLiteral(" class=\"table table-striped\"");

WriteLiteral(" id=\"customFields\"");

WriteLiteral(">\r\n                    <thead>\r\n                        <tr>\r\n                            <th>");

            
            #line 155 "..\..\Views\Gateway\EditGateway.cshtml"
                           Write(Localizer.T(Html, "edit-gateway","VariableName"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                            <th>");

            
            #line 156 "..\..\Views\Gateway\EditGateway.cshtml"
                           Write(Localizer.T(Html, "edit-gateway","VariableValue"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                            <th>");

            
            #line 157 "..\..\Views\Gateway\EditGateway.cshtml"
                           Write(Localizer.T(Html, "edit-gateway","Actions"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        </tr>\r\n                    </thead>\r\n                    <tbody>\r\n\r\n");

            
            #line 162 "..\..\Views\Gateway\EditGateway.cshtml"
                         var i = 0;
                        var j = 0;
                        foreach (var item in Model.GatewayCustomVariables)
                        {
                            i++;
                        

        
        #line default
        #line hidden
WriteLiteral("            <tr");

WriteAttribute("id", Tuple.Create(" id=\"", 12148), Tuple.Create("\"", 12164)
, Tuple.Create(Tuple.Create("", 12153), Tuple.Create("row", 12153), true)
            
            #line 167 "..\..\Views\Gateway\EditGateway.cshtml"
, Tuple.Create(Tuple.Create("", 12156), Tuple.Create<System.Object, System.Int32>(i
            
            #line default
            #line hidden
, 12156), false)
);

WriteLiteral(">\r\n\r\n                <td>\r\n                    <span");

WriteAttribute("id", Tuple.Create(" id=\"", 12217), Tuple.Create("\"", 12242)
, Tuple.Create(Tuple.Create("", 12222), Tuple.Create("NameSpan", 12222), true)
            
            #line 170 "..\..\Views\Gateway\EditGateway.cshtml"
, Tuple.Create(Tuple.Create("", 12230), Tuple.Create<System.Object, System.Int32>(j
            
            #line default
            #line hidden
, 12230), false)
);

WriteLiteral(">");

            
            #line 170 "..\..\Views\Gateway\EditGateway.cshtml"
                                                            Write(item.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("  </span>\r\n                    <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 12312), Tuple.Create("\"", 12334)
, Tuple.Create(Tuple.Create("", 12319), Tuple.Create("Hid", 12319), true)
            
            #line 171 "..\..\Views\Gateway\EditGateway.cshtml"
, Tuple.Create(Tuple.Create("", 12322), Tuple.Create<System.Object, System.Int32>(j
            
            #line default
            #line hidden
, 12322), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 12335), Tuple.Create("\"", 12353)
            
            #line 171 "..\..\Views\Gateway\EditGateway.cshtml"
                                              , Tuple.Create(Tuple.Create("", 12343), Tuple.Create<System.Object, System.Int32>(j
            
            #line default
            #line hidden
, 12343), false)
);

WriteLiteral(" />\r\n                    <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 12399), Tuple.Create("\"", 12457)
, Tuple.Create(Tuple.Create("", 12406), Tuple.Create("GatewayCustomVariables[", 12406), true)
, Tuple.Create(Tuple.Create("", 12429), Tuple.Create<System.Object, System.Int32>(j
            
            #line 172 "..\..\Views\Gateway\EditGateway.cshtml"
                                                          , 12429), false)
, Tuple.Create(Tuple.Create("", 12439), Tuple.Create("].CustomVariableId", 12439), true)
);

WriteAttribute("id", Tuple.Create(" id=\"", 12458), Tuple.Create("\"", 12514)
, Tuple.Create(Tuple.Create("", 12463), Tuple.Create("GatewayCustomVariables[", 12463), true)
, Tuple.Create(Tuple.Create("", 12486), Tuple.Create<System.Object, System.Int32>(j
            
            #line 172 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                               , 12486), false)
, Tuple.Create(Tuple.Create("", 12496), Tuple.Create("].CustomVariableId", 12496), true)
);

WriteAttribute("value", Tuple.Create(" value=\"", 12515), Tuple.Create("\"", 12545)
            
            #line 172 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                                                                                            , Tuple.Create(Tuple.Create("", 12523), Tuple.Create<System.Object, System.Int32>(item.CustomVariableId
            
            #line default
            #line hidden
, 12523), false)
);

WriteLiteral(" />\r\n                    <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 12591), Tuple.Create("\"", 12644)
, Tuple.Create(Tuple.Create("", 12598), Tuple.Create("GatewayCustomVariables[", 12598), true)
, Tuple.Create(Tuple.Create("", 12621), Tuple.Create<System.Object, System.Int32>(j
            
            #line 173 "..\..\Views\Gateway\EditGateway.cshtml"
                                                          , 12621), false)
, Tuple.Create(Tuple.Create("", 12631), Tuple.Create("].DisplayName", 12631), true)
);

WriteAttribute("id", Tuple.Create(" id=\"", 12645), Tuple.Create("\"", 12696)
, Tuple.Create(Tuple.Create("", 12650), Tuple.Create("GatewayCustomVariables[", 12650), true)
, Tuple.Create(Tuple.Create("", 12673), Tuple.Create<System.Object, System.Int32>(j
            
            #line 173 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                               , 12673), false)
, Tuple.Create(Tuple.Create("", 12683), Tuple.Create("].DisplayName", 12683), true)
);

WriteAttribute("value", Tuple.Create(" value=\"", 12697), Tuple.Create("\"", 12722)
            
            #line 173 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                                                                                            , Tuple.Create(Tuple.Create("", 12705), Tuple.Create<System.Object, System.Int32>(item.DisplayName
            
            #line default
            #line hidden
, 12705), false)
);

WriteLiteral(" />\r\n                </td>\r\n                <td>\r\n                    <span");

WriteAttribute("id", Tuple.Create(" id=\"", 12798), Tuple.Create("\"", 12824)
, Tuple.Create(Tuple.Create("", 12803), Tuple.Create("ValueSpan", 12803), true)
            
            #line 176 "..\..\Views\Gateway\EditGateway.cshtml"
, Tuple.Create(Tuple.Create("", 12812), Tuple.Create<System.Object, System.Int32>(j
            
            #line default
            #line hidden
, 12812), false)
);

WriteLiteral(">");

            
            #line 176 "..\..\Views\Gateway\EditGateway.cshtml"
                                                             Write(item.FieldName);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                    <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 12890), Tuple.Create("\"", 12941)
, Tuple.Create(Tuple.Create("", 12897), Tuple.Create("GatewayCustomVariables[", 12897), true)
, Tuple.Create(Tuple.Create("", 12920), Tuple.Create<System.Object, System.Int32>(j
            
            #line 177 "..\..\Views\Gateway\EditGateway.cshtml"
                                                          , 12920), false)
, Tuple.Create(Tuple.Create("", 12930), Tuple.Create("].FieldName", 12930), true)
);

WriteAttribute("id", Tuple.Create(" id=\"", 12942), Tuple.Create("\"", 12991)
, Tuple.Create(Tuple.Create("", 12947), Tuple.Create("GatewayCustomVariables[", 12947), true)
, Tuple.Create(Tuple.Create("", 12970), Tuple.Create<System.Object, System.Int32>(j
            
            #line 177 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                               , 12970), false)
, Tuple.Create(Tuple.Create("", 12980), Tuple.Create("].FieldName", 12980), true)
);

WriteAttribute("value", Tuple.Create(" value=\"", 12992), Tuple.Create("\"", 13015)
            
            #line 177 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                                                                                        , Tuple.Create(Tuple.Create("", 13000), Tuple.Create<System.Object, System.Int32>(item.FieldName
            
            #line default
            #line hidden
, 13000), false)
);

WriteLiteral(" />\r\n                </td>\r\n                <td>\r\n                    <div");

WriteLiteral(" class=\"btn-group\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" class=\"btn-white btn btn-xs\"");

WriteLiteral(" name=\"btnConfigGateway\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 13195), Tuple.Create("\"", 13255)
, Tuple.Create(Tuple.Create("", 13205), Tuple.Create("Gateway.EditCustomVar(\'", 13205), true)
            
            #line 180 "..\..\Views\Gateway\EditGateway.cshtml"
, Tuple.Create(Tuple.Create("", 13228), Tuple.Create<System.Object, System.Int32>(i
            
            #line default
            #line hidden
, 13228), false)
, Tuple.Create(Tuple.Create("", 13236), Tuple.Create("\',", 13236), true)
, Tuple.Create(Tuple.Create(" ", 13238), Tuple.Create("\'", 13239), true)
            
            #line 180 "..\..\Views\Gateway\EditGateway.cshtml"
, Tuple.Create(Tuple.Create("", 13240), Tuple.Create<System.Object, System.Int32>(j
            
            #line default
            #line hidden
, 13240), false)
, Tuple.Create(Tuple.Create("", 13252), Tuple.Create("\');", 13252), true)
);

WriteLiteral(">");

            
            #line 180 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                                                                                                   Write(Localizer.T(Html, "edit-gateway","Edit"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                        <button");

WriteLiteral(" class=\"btn-white btn btn-xs\"");

WriteLiteral(" name=\"btnConfigGateway\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 13383), Tuple.Create("\"", 13426)
, Tuple.Create(Tuple.Create("", 13393), Tuple.Create("Gateway.DelCustomVar(\'", 13393), true)
            
            #line 181 "..\..\Views\Gateway\EditGateway.cshtml"
, Tuple.Create(Tuple.Create("", 13415), Tuple.Create<System.Object, System.Int32>(i
            
            #line default
            #line hidden
, 13415), false)
, Tuple.Create(Tuple.Create("", 13423), Tuple.Create("\');", 13423), true)
);

WriteLiteral(">");

            
            #line 181 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                                                                                                   Write(Localizer.T(Html, "edit-gateway","Delete"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                    </div>\r\n                    ");

WriteLiteral("\r\n                </td>\r\n            </tr>\r\n");

            
            #line 186 "..\..\Views\Gateway\EditGateway.cshtml"
                            j++;
                        }
                        j--;

        
        #line default
        #line hidden
WriteLiteral("\r\n                        <tr");

WriteLiteral(" id=\"notfound\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" colspan=\"4\"");

WriteLiteral(">");

            
            #line 190 "..\..\Views\Gateway\EditGateway.cshtml"
                                           Write(Localizer.T(Html, "edit-gateway","NotFound"));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                        </tr>\r\n                    </tbody>\r\n\r\n                </table>\r\n                <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"listcount\"");

WriteLiteral(" id=\"listcount\"");

WriteAttribute("value", Tuple.Create(" value=\"", 14162), Tuple.Create("\"", 14180)
            
            #line 195 "..\..\Views\Gateway\EditGateway.cshtml"
                                                        , Tuple.Create(Tuple.Create("", 14170), Tuple.Create<System.Object, System.Int32>(j
            
            #line default
            #line hidden
, 14170), false)
);

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"operation\"");

WriteLiteral(" id=\"operation\"");

WriteLiteral(" value=\"-1\"");

WriteLiteral(" />\r\n                <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"Rowlistcount\"");

WriteLiteral(" id=\"Rowlistcount\"");

WriteLiteral(" value=\"0\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"Rowid\"");

WriteLiteral(" id=\"Rowid\"");

WriteLiteral(" value=\"0\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"Count\"");

WriteLiteral(" id=\"Count\"");

WriteAttribute("value", Tuple.Create(" value=\"", 14488), Tuple.Create("\"", 14502)
            
            #line 200 "..\..\Views\Gateway\EditGateway.cshtml"
                                                  , Tuple.Create(Tuple.Create("", 14496), Tuple.Create<System.Object, System.Int32>(i
            
            #line default
            #line hidden
, 14496), false)
);

WriteLiteral(">\r\n            </div>\r\n        </div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"CVariables\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 206 "..\..\Views\Gateway\EditGateway.cshtml"
                                          Write(Localizer.T(Html, "edit-gateway","VariableName"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"varname\"");

WriteLiteral(" id=\"varname\"");

WriteLiteral(" class=\"form-control mandatory\"");

WriteLiteral(">\r\n                </span>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 216 "..\..\Views\Gateway\EditGateway.cshtml"
                                          Write(Localizer.T(Html, "edit-gateway","VariableValue"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"varval\"");

WriteLiteral(" id=\"varval\"");

WriteLiteral(" class=\"form-control mandatory\"");

WriteLiteral(">\r\n                </span>\r\n            </div>\r\n        </div>\r\n        \r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs\"");

WriteLiteral(" onclick=\" Gateway.AddCustomVariables() \"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 228 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                                                 Write(Localizer.T(Html, "edit-gateway","Save"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                ");

WriteLiteral("\r\n            </div>\r\n\r\n        </div>\r\n\r\n        <!--Custom variable section-->\r\n\r\n    </div>\r\n");

            
            #line 238 "..\..\Views\Gateway\EditGateway.cshtml"
     

        
        #line default
        #line hidden
WriteLiteral("            <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 240 "..\..\Views\Gateway\EditGateway.cshtml"
           Write(Localizer.T(Html, "edit-gateway","ResponseVariables"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </h3>\r\n");

            
            #line 242 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","ResponseVariable"), @Html.TextBoxFor(model => model.Response, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.Response)));

            
            #line default
            #line hidden
            
            #line 243 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","ResponseApproval"), @Html.TextBoxFor(model => model.ResponseApproval, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.ResponseApproval)));

            
            #line default
            #line hidden
            
            #line 244 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","AmountVariable"), @Html.TextBoxFor(model => model.ResponseAmount, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.ResponseAmount)));

            
            #line default
            #line hidden
            
            #line 245 "..\..\Views\Gateway\EditGateway.cshtml"
       Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "edit-gateway","AutoReturn"), Html.CheckBoxFor(model => model.AutoReturn), null, false, Localizer.T(Html, "edit-gateway","Yes")));


            
            #line default
            #line hidden
            
            #line 247 "..\..\Views\Gateway\EditGateway.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-gateway","CurrencyCodeVariable"), @Html.TextBoxFor(model => model.CurrencyCode, new {@class = "form-control "}), @Html.ValidationMessageFor(m => m.CurrencyCode)));

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n           \r\n                <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral(">");

            
            #line 261 "..\..\Views\Gateway\EditGateway.cshtml"
                                    Write(next);

            
            #line default
            #line hidden
WriteLiteral("&nbsp;&nbsp;<i");

WriteLiteral(" class=\"fa fa-angle-double-right\"");

WriteLiteral("></i></button>\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

WriteLiteral(" onclick=\" Layout.CloseModelDialog(); \"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 262 "..\..\Views\Gateway\EditGateway.cshtml"
                                                                                                   Write(Localizer.T(Html, "add-message","Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                </div>\r\n            </div>\r\n");

            
            #line 265 "..\..\Views\Gateway\EditGateway.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    </div>\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n    Gateway.ShowHide();\r\n    if ($(\"#Count\").val() == \"0\")\r\n    {\r\n        $(\"" +
"#notfound\").show();\r\n    }\r\n    Common.ToggleState(");

            
            #line 274 "..\..\Views\Gateway\EditGateway.cshtml"
                  Write(ViewBag.IsExisting);

            
            #line default
            #line hidden
WriteLiteral(");\r\n    $.validator.unobtrusive.parse(\'#GatewaySettings\');\r\n    \r\n</script>\r\n\r\n" +
"\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
