#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Drawing.Drawing2D;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Xml.Linq;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Common.Helpers;
    
    #line 1 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
    
    #line default
    #line hidden
    using BRARENEX.Web.Models;
    using BRARENEX.Web.Models.BillingConfig;
    using BRARENEX.Web.Models.Common;
    using BRARENEX.Web.Models.Resource;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Models.User;
    
    #line 1 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/SoldPlan/AddSoldPlan.cshtml")]
    public class _Page_Views_SoldPlan_AddSoldPlan_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Plan.SoldPlanModel>
    {
        public _Page_Views_SoldPlan_AddSoldPlan_cshtml()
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
WriteLiteral("\r\n");

#line 3 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
   
    Model.Title = Localizer.T(Html, "sold-plans", "SellAPlan");
    Model.BredCrums = new List<string> { Localizer.T(Html, "sold-plans", "Plans"), Localizer.T(Html, "sold-plans", "MyPlans"), Localizer.T(Html, "sold-plans", "SellPlan") };

    var oAjaxOptions = new AjaxOptions
    {
        HttpMethod = "Post",
        InsertionMode = InsertionMode.Replace,
        UpdateTargetId = "sellplancontainer",
        OnBegin = "Layout.Loading(true);",
        OnComplete = "Layout.Loading(false);"
    };

    var planmodel = (BRARENEX.Web.Models.Plan.PlanModel)ViewBag.PlanDetails;
    var taxrate = ViewBag.TaxRate;


#line default
#line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"sellplancontainer\"");

WriteLiteral(">\r\n");

#line 23 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
using (Ajax.BeginForm("SaveSoldPlan", "SoldPlan", oAjaxOptions, new { @class = "form-horizontal", @id = "frmSellPlan", name = "frmSellPlan" }))
{

#line default
#line hidden

#line 24 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
Write(Html.AntiForgeryToken());

#line default
#line hidden

#line 25 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
   
        
#line default
#line hidden
#line 26 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "sold-plans", "PlanName"), Html.Partial("AsyncCombobox", new AsyncComboboxModel
    {
        Id = "PlanId",
        Name = "PlanId",
        Url = Url.Action("GetAllPlans", "Plan"),
        SelValue = Model.PlanId.ToString(),
        OnChange = "SoldPlan.OnPlanChange(this);",
        ParentId = "sellplancontainer",
        CssClass = "mandatory"
    })));

#line default
#line hidden
WriteLiteral("            <div");

WriteLiteral(" id=\"divBillingDetails\"");

WriteLiteral(">\r\n");

#line 36 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
        
            
#line default
#line hidden
#line 37 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
             if (SessionObjects.UserBillingEnabled && planmodel.BillingDetails != null)
            {

#line default
#line hidden
WriteLiteral("            <h3>");

#line 39 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
           Write(Localizer.T(Html, "purchased-plans", "BillingInformation"));

#line default
#line hidden
WriteLiteral("</h3>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                    <thead>\r\n                        <tr>\r\n                            <th");

WriteLiteral(" width=\"50%\"");

WriteLiteral(">&nbsp;</th>\r\n                            <th");

WriteLiteral(" width=\"20%\"");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

#line 49 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                                     Write(Localizer.T(Html, "purchased-plans", "Price"));

#line default
#line hidden
WriteLiteral("</th>\r\n                            <th");

WriteLiteral(" width=\"30%\"");

WriteLiteral(">&nbsp;</th>\r\n                            ");

WriteLiteral("\r\n                        </tr>\r\n                    </thead>\r\n                    <tbody>\r\n                        <tr>\r\n                            <td><h4>");

#line 59 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                               Write(Localizer.T(Html, "purchased-plans", "SetupPrice"));

#line default
#line hidden
WriteLiteral("</h4></td>\r\n                            <td");

WriteLiteral(" class=\"  text-right\"");

WriteLiteral(">");

#line 60 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                                     Write(SessionObjects.BillingCurrencySymbol);

#line default
#line hidden
#line 60 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                                                                             Write(planmodel.BillingDetails.SetupPrice);

#line default
#line hidden
WriteLiteral("</td>\r\n                            <td");

WriteLiteral(" class=\"  text-right\"");

WriteLiteral(">&nbsp;</td>\r\n                            <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 3700), Tuple.Create("\"", 3766)
            
            #line 61 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
, Tuple.Create(Tuple.Create("", 3708), Tuple.Create<System.Object, System.Int32>(BRARENEX.Web.Common.Extensions.ToHCDecimalFormat(planmodel.BillingDetails.SetupPrice)
            
            #line default
            #line hidden
, 3708), false)
);

WriteLiteral(" id=\"setupprice\"");

WriteLiteral(" />\r\n                            ");

WriteLiteral("\r\n                            ");

WriteLiteral("\r\n\r\n                        </tr>\r\n");

#line 75 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                        
                            
#line default
#line hidden
#line 76 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                             if (planmodel.BillingDetails.PromotionalPrice > 0)
                            {

#line default
#line hidden
WriteLiteral("                        <tr>\r\n                            <td><h4>");

#line 78 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                               Write(Localizer.T(Html, "purchased-plans", "PromotionalPrice"));

#line default
#line hidden
WriteLiteral("</h4> </td>\r\n                            <td");

WriteLiteral(" class=\" text-right\"");

WriteLiteral(">");

#line 79 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                                       Write(SessionObjects.BillingCurrencySymbol);

#line default
#line hidden
#line 79 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                                                               Write(planmodel.BillingDetails.PromotionalPrice);

#line default
#line hidden
WriteLiteral("</td>\r\n                            <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 5634), Tuple.Create("\"", 5706)
            
            #line 80 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
, Tuple.Create(Tuple.Create("", 5642), Tuple.Create<System.Object, System.Int32>(BRARENEX.Web.Common.Extensions.ToHCDecimalFormat(planmodel.BillingDetails.PromotionalPrice)
            
            #line default
            #line hidden
, 5642), false)
);

WriteLiteral(" id=\"promotionalPrice\"");

WriteLiteral(" />\r\n                            <td");

WriteLiteral(" class=\"  text-right\"");

WriteLiteral(">&nbsp;</td>\r\n                            ");

WriteLiteral("\r\n                            ");

WriteLiteral("\r\n                            ");

WriteLiteral("\r\n                        </tr>\r\n");

#line 88 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                            }
                        

#line default
#line hidden
WriteLiteral("\r\n");

#line 90 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                        
                        
#line default
#line hidden
#line 91 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                         foreach (var item in planmodel.BillingDetails.RecurringDurations)
                        {

#line default
#line hidden
WriteLiteral("                        <tr>\r\n                            <td><h4>");

#line 93 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                               Write(item.RecurringDuration);

#line default
#line hidden
WriteLiteral("&#32;&#32;&#32;");

#line 93 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                                      Write(Localizer.T(Html, "purchased-plans", "Recurring"));

#line default
#line hidden
WriteLiteral("</h4></td>\r\n                            <td");

WriteLiteral(" class=\" text-right\"");

WriteLiteral(">");

#line 94 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                                       Write(SessionObjects.BillingCurrencySymbol);

#line default
#line hidden
#line 94 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                                                              Write(item.RecurringPrice);

#line default
#line hidden
WriteLiteral("</td>\r\n                            <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 7343), Tuple.Create("\"", 7388)
            
            #line 95 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
, Tuple.Create(Tuple.Create("", 7351), Tuple.Create<System.Object, System.Int32>(item.RecurringPrice
            
            #line default
            #line hidden
, 7351), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 7389), Tuple.Create("\"", 7453)
            
            #line 95 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
   , Tuple.Create(Tuple.Create("", 7394), Tuple.Create("recctotalamount", 7394), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 7409), Tuple.Create<System.Object, System.Int32>(item.RecurringDurationId
            
            #line default
            #line hidden
, 7409), false)
);

WriteLiteral(" />\r\n                            <td");

WriteLiteral(" class=\"  text-right\"");

WriteLiteral(">&nbsp;</td>\r\n                            ");

WriteLiteral("\r\n                            ");

WriteLiteral("\r\n                        </tr>\r\n");

#line 100 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                        }
                        

#line default
#line hidden
WriteLiteral("                    </tbody>\r\n                </table>\r\n            </div>\r\n");

WriteLiteral("            <h3>");

#line 105 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
           Write(Localizer.T(Html, "purchased-plans", "SellingDetails"));

#line default
#line hidden
WriteLiteral("</h3>\r\n");

#line 106 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
        }

#line default
#line hidden
WriteLiteral("    </div>\r\n");

#line 108 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "sold-plans", "SellTo"), Html.AutocompleteFor(model => model.UserName, "GetAllUsers", "User", "", Localizer.T(Html, "sold-plans", "Text"), "mandatory"), Html.ValidationMessageFor(model => model.UserName)));

#line default
#line hidden

#line 109 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "sold-plans", "Quantity"), Html.TextBoxFor(model => model.Quantity, new { @class = "form-control control-verysmall mandatory", @value = 1, MaxLength = "3" }), Html.ValidationMessageFor(model => model.Quantity, String.Empty, new { @class = "pull-left" }), false, "", "col-xs-4 ", "", Localizer.T(Html, "sold-plans", "NumOfSoldQty")));

#line default
#line hidden
WriteLiteral("    <div");

WriteLiteral(" id=\"divBillingDetails2\"");

WriteLiteral(">\r\n");

#line 110 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
        
            
#line default
#line hidden
#line 111 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
             if (SessionObjects.UserBillingEnabled && planmodel.BillingDetails != null)
            {    

#line default
#line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

#line 113 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                         Write(Localizer.T(Html, "sold-plans", "SetupDiscount"));

#line default
#line hidden
WriteLiteral("</label>\r\n                <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"control-container multi\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"col-xs-4 input-group\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("                            ");

#line 118 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                       Write(Html.TextBoxFor(model => model.BillingDetails.SetupDiscount, new { @class = "form-control-min form-control mandatory", @id = "BillingDetails.SetupDiscount", @name = "BillingDetails.SetupDiscount" }));

#line default
#line hidden
WriteLiteral("\r\n                            <div");

WriteLiteral(" class=\"input-group-addon\"");

WriteLiteral(">%</div>\r\n                        </div>\r\n                    </span>\r\n");

WriteLiteral("                    ");

#line 123 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
               Write(Html.ValidationMessageFor(m => m.BillingDetails.SetupDiscount));

#line default
#line hidden
WriteLiteral("\r\n                </div>\r\n            </div>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

#line 127 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                         Write(Localizer.T(Html, "sold-plans", "RecurringDiscount"));

#line default
#line hidden
WriteLiteral("</label>\r\n                <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"control-container multi\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"col-xs-4 input-group\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("                            ");

#line 132 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                       Write(Html.TextBoxFor(model => model.BillingDetails.RecurringDiscount, new { @class = "form-control-min form-control mandatory", @id = "BillingDetails.RecurringDiscount", @name = "BillingDetails.RecurringDiscount" }));

#line default
#line hidden
WriteLiteral("\r\n                            ");

WriteLiteral("\r\n\r\n                            <div");

WriteLiteral(" class=\"input-group-addon\"");

WriteLiteral(">%</div>\r\n                        </div>\r\n                    </span>\r\n");

WriteLiteral("                    ");

#line 137 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
               Write(Html.ValidationMessageFor(m => m.BillingDetails.RecurringDiscount));

#line default
#line hidden
WriteLiteral("\r\n                </div>\r\n            </div>\r\n");

#line 139 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "sold-plans", "RecurringDuration"), Html.Partial("AsyncCombobox", new AsyncComboboxModel
                {
                    Id = "BillingDetails.PlanRecurringDurationId",
                    Name = "BillingDetails.PlanRecurringDurationId",
                    Url = Url.Action("GetItemRecurringDurations", "BillingConfig", new { itemid = Model.PlanId, itemtype = "plan" }),
                    SelValue = "",
                    ParentId = "",
                    CssClass = "mandatory control-medium",
                    OnComplete = "AmountInPayingCurrency();",
                    OnChange = "AmountInPayingCurrency();"
                }), null, false));

#line default
#line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

#line 149 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                         Write(Localizer.T(Html, "billing-profile", "TotalPlanAmount"));

#line default
#line hidden
WriteLiteral("</label>\r\n                <div");

WriteLiteral(" class=\"col-sm-8 mt7\"");

WriteLiteral(">\r\n                    <span>");

#line 151 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                     Write(SessionObjects.BillingCurrencySymbol);

#line default
#line hidden
WriteLiteral("</span><label");

WriteLiteral(" id=\"amountinpayercurrency1\"");

WriteLiteral(">0</label>\r\n                </div>\r\n            </div>\r\n");

#line 153 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
            }

#line default
#line hidden
WriteLiteral("    </div>\r\n");

WriteLiteral("                <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");

WriteLiteral("                <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

#line 163 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
Write(Localizer.T(Html, "sold-plans", "SellPlan"));

#line default
#line hidden
WriteLiteral("</button>\r\n                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

#line 164 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
Write(Localizer.T(Html, "add-message", "Cancel"));

#line default
#line hidden
WriteLiteral("</button>\r\n                    </div>\r\n                </div>\r\n");

#line 167 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
}

#line default
#line hidden
WriteLiteral("</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n    $.validator.unobtrusive.parse(\'#frmSellPlan\');\r\n\r\n    $(document).ready(function " +
"() {\r\n        SoldPlan.EnableDisableBillingDetails(\'");

#line 173 "..\..\Views\SoldPlan\AddSoldPlan.cshtml"
                                        Write(Model.BillingDetails == null);

#line default
#line hidden
WriteLiteral("\');\r\n    });\r\n    AmountInPayingCurrency = function () {\r\n        var totalamou" +
"nt = 0;\r\n        var reccselectid = $(\'#BillingDetails\\\\.PlanRecurringDuration" +
"Id\').val();\r\n        var setupprice = Number(Math.round($(\'#setupprice\').val()" +
" + \'e2\') + \'e-2\');\r\n        var setupdiscount11 = $(\'#BillingDetails\\\\.Setu" +
"pDiscount\').val();\r\n        var setupdiscountamount = ((setupprice * setupdi" +
"scount11) / 100);\r\n        var setupAmountafterdiscount = setupprice - setup" +
"discountamount;\r\n        var setuptotalamount = setupAmountafterdiscount;\r\n " +
"       ");

WriteLiteral("\r\n        var promotionalPrice = Number(Math.round($(\'#promotionalPrice\')" +
".val() + \'e2\') + \'e-2\');\r\n        var reccprice = Number(Math.round($(\'#recc" +
"totalamount\' + reccselectid).val() + \'e2\') + \'e-2\');\r\n        var reccdisc" +
"ount = $(\'#BillingDetails\\\\.RecurringDiscount\').val();\r\n        var reccdis" +
"countamount = ((reccprice*reccdiscount)/100);\r\n        var reccAmountafterdis" +
"count = reccprice - reccdiscountamount;\r\n        var recctotalamount = reccAm" +
"ountafterdiscount;\r\n        ");

WriteLiteral("\r\n        if (setupprice > 0)\r\n            totalamount = Number(totalamoun" +
"t) + Number(setuptotalamount);\r\n        if (promotionalPrice > 0)\r\n           " +
" totalamount = Number(totalamount) + Number(promotionalPrice);\r\n        if (re" +
"cctotalamount > 0)\r\n            totalamount = Number(totalamount) + Number(recc" +
"totalamount);\r\n        $(\'#amountinpayercurrency1\').text(Number(Math.round(tot" +
"alamount * $(\'#Quantity\').val() + \'e2\') + \'e-2\').toFixed(2));\r\n    };\r\n    $(" +
"\'#Quantity\').on(\'input\', function (e) {\r\n        AmountInPayingCurrency();\r\n " +
"   });\r\n    $(\'#BillingDetails\\\\.SetupDiscount\').on(\'input\', function (e) {\r\n  " +
"      AmountInPayingCurrency();\r\n    });\r\n    $(\'#BillingDetails\\\\.RecurringDis" +
"count\').on(\'input\', function (e) {\r\n        AmountInPayingCurrency();\r\n    });\r" +
"\n\r\n</script>");

        }
    }
}
#pragma warning restore 1591
