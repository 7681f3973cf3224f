#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Framework;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Models.DomainTLDs;
    
    #line 1 "..\..\Views\DomainTLD\AddTLD.cshtml"
    using BRARENEX.Web.Common.Helpers;
    
    #line default
    #line hidden
    using System.Web.UI.WebControls;
    
    using System.Web.WebPages;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.WebPages.Razor", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/DomainTLD/AddTLD.cshtml")]
    public partial class _Page_Views_DomainTLD_AddTLD_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.DomainTLDs.DomainTLDModel>
    {
        public _Page_Views_DomainTLD_AddTLD_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(base.Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 3 "..\..\Views\DomainTLD\AddTLD.cshtml"
  
    Model.Title = Model.TLDId > 0 ? Localizer.T(Html, "add-tld", "Quick-Link1-EditTLD") : Localizer.T(Html, "add-tld", "Quick-Link1-AddTLD");
    Model.BredCrums = new List<string> { Localizer.T(Html, "add-tld", "DomainTLDs"), Model.TLDId > 0 ? Localizer.T(Html, "add-tld", "Quick-Link1-EditTLD") : Localizer.T(Html, "add-tld", "Quick-Link1-AddTLD") };

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"tlddetailstab\"");

WriteLiteral(">\r\n");

            
            #line 11 "..\..\Views\DomainTLD\AddTLD.cshtml"
 using (Ajax.BeginForm("AddTLD", "DomainTLD", new AjaxOptions() { HttpMethod = "Post", InsertionMode = InsertionMode.Replace, OnBegin = "Layout.Loading(true);", OnComplete = "Layout.Loading(false);" }, new
      {
          @class = "form-horizontal",
          id = "addtld",
          name = "addtld"
      }))
{
    var savemesgge = Model.TLDId > 0 ? Localizer.T(Html, "add-tld", "Save") : Localizer.T(Html, "add-tld", "AddTLD");
    var itemcount = Model.TLDPrices.Where(i => !i.IsRenewPrice).Count();
    var renewitemcount = Model.TLDPrices.Where(i => i.IsRenewPrice).Count();
    List<int> years = new List<int>
                          {
                              1, 2, 3, 4, 5, 6, 7, 8, 9, 10
                          };

            
            #line default
            #line hidden
            
            #line 27 "..\..\Views\DomainTLD\AddTLD.cshtml"
Write(Html.AntiForgeryToken());

            
            #line default
            #line hidden
            
            #line 28 "..\..\Views\DomainTLD\AddTLD.cshtml"
Write(Html.HiddenFor(model => model.TLDId)); 

            
            #line default
            #line hidden
WriteLiteral("        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"itemcount\"");

WriteLiteral(" id=\"itemcount\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1473), Tuple.Create("\"", 1491)
, Tuple.Create(Tuple.Create("", 1481), Tuple.Create<System.Object, System.Int32>(itemcount
, 1481), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"renewitemcount\"");

WriteLiteral(" id=\"renewitemcount\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1567), Tuple.Create("\"", 1590)
, Tuple.Create(Tuple.Create("", 1575), Tuple.Create<System.Object, System.Int32>(renewitemcount
, 1575), false)
);

WriteLiteral(" />\r\n");

            
            #line 31 "..\..\Views\DomainTLD\AddTLD.cshtml"
     if (Model.TLDId > 0)
    {
        
            
            #line default
            #line hidden
            
            #line 33 "..\..\Views\DomainTLD\AddTLD.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-tld", "TopLevelDomain"), InputMaskHelper.DisplayLabel(Html,Model.TLDName,"")));

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"TLDName\"");

WriteLiteral(" id=\"TLDName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1825), Tuple.Create("\"", 1847)
, Tuple.Create(Tuple.Create("", 1833), Tuple.Create<System.Object, System.Int32>(Model.TLDName
, 1833), false)
);

WriteLiteral(" />\r\n");

            
            #line 35 "..\..\Views\DomainTLD\AddTLD.cshtml"
    }
    else
    {
        
            
            #line default
            #line hidden
            
            #line 37 "..\..\Views\DomainTLD\AddTLD.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-tld", "TopLevelDomain"), Html.TextBoxFor(model => model.TLDName, new { @class = "form-control mandatory " }), Html.ValidationMessageFor(model => model.TLDName), true));

            
            #line default
            #line hidden
            
            #line 37 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                                                                                                           
    }

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 40 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                             Write(Localizer.T(Html, "add-tld", "SelectDomainRegistrant"));

            
            #line default
            #line hidden
WriteLiteral(" </label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 42 "..\..\Views\DomainTLD\AddTLD.cshtml"
           Write(Html.Partial("AsyncCombobox", new AsyncComboboxModel()
           {
               Id = "DomainRegId",
               Name = "DomainRegId",
               Url = @Url.Action("GetConfiguredRegistrants", "DomainRegistrant"),
               SelValue = Model.DomainRegId.ToString(),
               NoRecordFound = Localizer.T(Html, "add-tld", "NoRegistrarFound"),
               OnComplete = "ToggleButtonStatus();"
           }
           ));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n");

            
            #line 52 "..\..\Views\DomainTLD\AddTLD.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-tld", "TransferPrice"), Html.TextBoxFor(model => model.TransferPrice, new { @class = "form-control control-verysmall mandatory" }), Html.ValidationMessageFor(model => model.TransferPrice), true));

            
            #line default
            #line hidden
WriteLiteral("        <br />\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 55 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                             Write(Localizer.T(Html, "add-tld", "TLDPrice"));

            
            #line default
            #line hidden
WriteLiteral(" </label>\r\n            <div");

WriteLiteral(" class=\" col-sm-8 table-responsive\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table table-striped\"");

WriteLiteral(" id=\"TblRegPrice\"");

WriteLiteral(">\r\n                    <thead>\r\n                        <tr>\r\n                            " +
"<th><b>");

            
            #line 60 "..\..\Views\DomainTLD\AddTLD.cshtml"
                               Write(Localizer.T(Html, "add-tld", "RegistrationPrice"));

            
            #line default
            #line hidden
WriteLiteral("</b></th>\r\n                            <th");

WriteLiteral(" class=\"\"");

WriteLiteral("><b>");

            
            #line 61 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                 Write(Localizer.T(Html, "add-tld", "Year"));

            
            #line default
            #line hidden
WriteLiteral("</b></th>\r\n                            <th");

WriteLiteral(" class=\"\"");

WriteLiteral("><b>");

            
            #line 62 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                 Write(Localizer.T(Html, "add-tld", "Action"));

            
            #line default
            #line hidden
WriteLiteral("</b></th>\r\n                        </tr>\r\n                    </thead>\r\n         " +
"           <tbody");

WriteLiteral(" class=\"divTldRecords\"");

WriteLiteral(">\r\n");

            
            #line 65 "..\..\Views\DomainTLD\AddTLD.cshtml"
                          
            int j = 0;
            int count = 0;
            

            
            #line default
            #line hidden
            
            #line 68 "..\..\Views\DomainTLD\AddTLD.cshtml"
                         for (int i = 0; i < Model.TLDPrices.Count; i++)
                        {
                            if (!Model.TLDPrices[i].IsRenewPrice)
                            {
                                count = j;
                                var ControlId = "Price" + count;
                                var YearId = "Year" + count;
                                var TLDPriceId = "TLDPriceId" + count;
                                var TLDId = "TLDId" + count;
                                var yearText = Model.TLDPrices[i].Year > 1 ? Localizer.T(Html, "add-tld", "Years") : Localizer.T(Html, "add-tld", "Year");
      

            
            #line default
            #line hidden
WriteLiteral("<tr");

WriteLiteral(" class=\" \"");

WriteAttribute("id", Tuple.Create(" id=", 4506), Tuple.Create("", 4564)
            
            #line 83 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 4510), Tuple.Create<System.Object, System.Int32>("divPriceRecord" + @Model.TLDPrices[i].Year,4510), false)
);

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\" \"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 85 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                   Write(Model.TLDPrices[i].Price);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 4755), Tuple.Create("\"", 4770)
            
            #line 86 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 4762), Tuple.Create<System.Object, System.Int32>(ControlId,4762), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 4771), Tuple.Create("\"", 4813)
            
            #line 86 "..\..\Views\DomainTLD\AddTLD.cshtml"
           , Tuple.Create(Tuple.Create("", 4779), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[i].Price,4779), false)
);

WriteLiteral(" />\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 4879), Tuple.Create("\"", 4893)
            
            #line 87 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 4886), Tuple.Create<System.Object, System.Int32>(YearId,4886), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 4894), Tuple.Create("\"", 4935)
            
            #line 87 "..\..\Views\DomainTLD\AddTLD.cshtml"
              , Tuple.Create(Tuple.Create("", 4902), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[i].Year,4902), false)
);

WriteLiteral(" />\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 5001), Tuple.Create("\"", 5021)
            
            #line 88 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 5008), Tuple.Create<System.Object, System.Int32>(TLDPriceId,5008), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 5022), Tuple.Create("\"", 5071)
            
            #line 88 "..\..\Views\DomainTLD\AddTLD.cshtml"
         , Tuple.Create(Tuple.Create("", 5030), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[i].TLDIdPriceId,5030), false)
);

WriteLiteral(" />\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 5137), Tuple.Create("\"", 5150)
            
            #line 89 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 5144), Tuple.Create<System.Object, System.Int32>(TLDId,5144), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 5151), Tuple.Create("\"", 5193)
            
            #line 89 "..\..\Views\DomainTLD\AddTLD.cshtml"
     , Tuple.Create(Tuple.Create("", 5159), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[i].TLDId,5159), false)
);

WriteLiteral(" />\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 5259), Tuple.Create("\"", 5284)
            
            #line 90 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 5266), Tuple.Create<System.Object, System.Int32>("Hid"+count,5266), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 5285), Tuple.Create("\"", 5303)
            
            #line 90 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 5293), Tuple.Create<System.Object, System.Int32>(count,5293), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("                                    </td>\r\n                                    <td" +
"");

WriteLiteral(" class=\" \"");

WriteLiteral(">");

            
            #line 92 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                          Write(Model.TLDPrices[i].Year);

            
            #line default
            #line hidden
WriteLiteral(" ");

            
            #line 92 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                   Write(yearText);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                    <td");

WriteLiteral(" class=\" \"");

WriteLiteral(">\r\n                                        <a");

WriteAttribute("href", Tuple.Create(" href=\"", 5549), Tuple.Create("\"", 5625)
, Tuple.Create(Tuple.Create("", 5556), Tuple.Create("Javascript:DomainTLD.RemovePrice(\'", 5556), true)
            
            #line 93 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 5590), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[i].Year,5590), false)
, Tuple.Create(Tuple.Create("", 5623), Tuple.Create("\')", 5623), true)
);

WriteLiteral(">");

            
            #line 93 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                                                                              Write(Localizer.T(Html, "add-tld", "Remove"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                                    </td>\r\n                                " +
"</tr>\r\n");

            
            #line 95 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                j++;
                            }
                        }

            
            #line default
            #line hidden
WriteLiteral("                        ");

            
            #line 97 "..\..\Views\DomainTLD\AddTLD.cshtml"
                          if (Model.TLDPrices == null || Model.TLDPrices.Count <= 0)
                         {
                            
            
            #line default
            #line hidden
WriteLiteral("                            <tr");

WriteLiteral(" id=\"noPrice\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" colspan=\"3\"");

WriteLiteral(">");

            
            #line 99 "..\..\Views\DomainTLD\AddTLD.cshtml"
                            Write(Localizer.T(Html, "add-tld", "NoPriceFound"));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                            </tr>\r\n");

            
            #line 101 "..\..\Views\DomainTLD\AddTLD.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </tbody>\r\n                </table>\r\n            </div>\r\n " +
"       </div>\r\n");

            
            #line 106 "..\..\Views\DomainTLD\AddTLD.cshtml"

        
            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-offset-4 col-sm-8\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(">\r\n\r\n                    <table");

WriteLiteral(" class=\"table table-striped\"");

WriteLiteral(" id=\"\"");

WriteLiteral(">\r\n                        <tbody>\r\n                            <tr>\r\n    " +
"                            <td>\r\n");

WriteLiteral("                                    ");

            
            #line 113 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                   Write(Html.TextBoxFor(model => model.Price, new { @class = "form-control control-verysmall mandatory" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </td>\r\n                                <td>\r\n  " +
"                                  <select");

WriteLiteral(" class=\"form-control control-small\"");

WriteLiteral(" name=\"AllowedYears\"");

WriteLiteral(" id=\"AllowedYears\"");

WriteLiteral(">\r\n");

            
            #line 116 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                       

            
            #line default
            #line hidden
            
            #line 117 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                        if (Model.TLDPrices == null || itemcount == 0)
                                       {
                                           
            
            #line default
            #line hidden
WriteLiteral("                                            <option");

WriteLiteral(" value=\"1\"");

WriteLiteral(">1 ");

            
            #line 119 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                           Write(Localizer.T(Html, "add-tld", "Year"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                            <option");

WriteLiteral(" value=\"2\"");

WriteLiteral(">2 ");

            
            #line 120 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                           Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                            <option");

WriteLiteral(" value=\"3\"");

WriteLiteral(">3 ");

            
            #line 121 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                           Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                            <option");

WriteLiteral(" value=\"4\"");

WriteLiteral(">4 ");

            
            #line 122 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                           Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                            <option");

WriteLiteral(" value=\"5\"");

WriteLiteral(">5 ");

            
            #line 123 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                           Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                            <option");

WriteLiteral(" value=\"6\"");

WriteLiteral(">6 ");

            
            #line 124 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                           Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                            <option");

WriteLiteral(" value=\"7\"");

WriteLiteral(">7 ");

            
            #line 125 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                           Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                            <option");

WriteLiteral(" value=\"8\"");

WriteLiteral(">8 ");

            
            #line 126 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                           Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                            <option");

WriteLiteral(" value=\"9\"");

WriteLiteral(">9 ");

            
            #line 127 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                           Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                            <option");

WriteLiteral(" value=\"10\"");

WriteLiteral(">10 ");

            
            #line 128 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                           Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

            
            #line 129 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                       }
                                       else
                                       {
                                            
            
            #line default
            #line hidden
            
            #line 136 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                        foreach (var priceYear in years)
                                        {
                                            if (!Model.TLDPrices.Any(i => i.Year == priceYear && !i.IsRenewPrice))
                                            {
                                                if (priceYear == 1)
                                                {
            
            #line default
            #line hidden
WriteLiteral("                                                        <option");

WriteAttribute("value", Tuple.Create(" value=\"", 8768), Tuple.Create("\"", 8786)
, Tuple.Create(Tuple.Create("", 8776), Tuple.Create<System.Object, System.Int32>(priceYear, 8776), false)
);

WriteLiteral(">");

Write(priceYear);

WriteLiteral(" ");

Write(Localizer.T(Html, "add-tld", "Year"));

WriteLiteral("</option>\r\n");

            
            #line 141 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                }
                                                else
                                                {
            
            #line default
            #line hidden
WriteLiteral("                                                        <option");

WriteAttribute("value", Tuple.Create(" value=\"", 9067), Tuple.Create("\"", 9085)
, Tuple.Create(Tuple.Create("", 9075), Tuple.Create<System.Object, System.Int32>(priceYear, 9075), false)
);

WriteLiteral(">");

Write(priceYear);

WriteLiteral(" ");

Write(Localizer.T(Html, "add-tld", "Years"));

WriteLiteral("</option>\r\n");

            
            #line 142 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                }
                                            }
                                        }
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                    </select>\r\n                                " +
"</td>\r\n                                <td>\r\n                                    <" +
"button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" id=\"btnaddprice\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral(" onclick=\"DomainTLD.AddPrice(this)\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 148 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                                                                         Write(Localizer.T(Html, "add-tld", "AddPrice"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n\r\n                                </td>\r\n                          " +
"  </tr>\r\n                        </tbody>\r\n                    </table>\r\n   " +
"             </div>\r\n            </div>\r\n        </div>\r\n");

            
            #line 155 "..\..\Views\DomainTLD\AddTLD.cshtml"

        
            
            #line default
            #line hidden
WriteLiteral("        <br />\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 157 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                             Write(Localizer.T(Html, "add-tld", "TLDRenewPrice"));

            
            #line default
            #line hidden
WriteLiteral(" </label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table table-striped\"");

WriteLiteral(" id=\"TblRenewPrice\"");

WriteLiteral(">\r\n                    <thead>\r\n                        <tr>\r\n               " +
"             <th><b>");

            
            #line 161 "..\..\Views\DomainTLD\AddTLD.cshtml"
                               Write(Localizer.T(Html, "add-tld", "RenewalPrice"));

            
            #line default
            #line hidden
WriteLiteral(" &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</b></th>\r\n                          " +
"  <th");

WriteLiteral(" class=\"\"");

WriteLiteral("><b>");

            
            #line 162 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                 Write(Localizer.T(Html, "add-tld", "Year"));

            
            #line default
            #line hidden
WriteLiteral("</b></th>\r\n                            <th");

WriteLiteral(" class=\"\"");

WriteLiteral("><b>");

            
            #line 163 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                 Write(Localizer.T(Html, "add-tld", "Action"));

            
            #line default
            #line hidden
WriteLiteral("</b></th>\r\n                        </tr>\r\n                    </thead>\r\n         " +
"           <tbody");

WriteLiteral(" class=\"divRenewTLD\"");

WriteLiteral(">\r\n");

            
            #line 166 "..\..\Views\DomainTLD\AddTLD.cshtml"
                          
            int l = 0;
            int rn = 0;
            

            
            #line default
            #line hidden
            
            #line 169 "..\..\Views\DomainTLD\AddTLD.cshtml"
                         for (int i = 0; i < Model.TLDPrices.Count; i++)
                        {
                            if (Model.TLDPrices[i].IsRenewPrice)
                            {
                                rn = l;
                                l = i;
                                var ControlId = "RenewPrice" + rn;
                                var YearId = "RenewYear" + rn;
                                var TLDPriceId = "RenewTLDPriceId" + rn;
                                var TLDId = "RenewTLDId" + rn;
                                var RenewPriceId = "RenewIsRenewPrice" + rn;
                                var yearText = Model.TLDPrices[l].Year > 1 ? Localizer.T(Html, "add-tld", "Years") : Localizer.T(Html, "add-tld", "Year");
      

            
            #line default
            #line hidden
WriteLiteral("<tr");

WriteLiteral(" class=\" \"");

WriteAttribute("id", Tuple.Create(" id=", 11551), Tuple.Create("", 11614)
            
            #line 186 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 11555), Tuple.Create<System.Object, System.Int32>("divRenewPriceRecord" + @Model.TLDPrices[l].Year,11555), false)
);

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\" \"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 188 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                   Write(Model.TLDPrices[l].Price);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 11805), Tuple.Create("\"", 11820)
            
            #line 189 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 11812), Tuple.Create<System.Object, System.Int32>(ControlId,11812), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 11821), Tuple.Create("\"", 11863)
            
            #line 189 "..\..\Views\DomainTLD\AddTLD.cshtml"
           , Tuple.Create(Tuple.Create("", 11829), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[l].Price,11829), false)
);

WriteLiteral(" />\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 11929), Tuple.Create("\"", 11943)
            
            #line 190 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 11936), Tuple.Create<System.Object, System.Int32>(YearId,11936), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 11944), Tuple.Create("\"", 11985)
            
            #line 190 "..\..\Views\DomainTLD\AddTLD.cshtml"
              , Tuple.Create(Tuple.Create("", 11952), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[l].Year,11952), false)
);

WriteLiteral(" />\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 12051), Tuple.Create("\"", 12071)
            
            #line 191 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 12058), Tuple.Create<System.Object, System.Int32>(TLDPriceId,12058), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 12072), Tuple.Create("\"", 12121)
            
            #line 191 "..\..\Views\DomainTLD\AddTLD.cshtml"
         , Tuple.Create(Tuple.Create("", 12080), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[l].TLDIdPriceId,12080), false)
);

WriteLiteral(" />\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 12187), Tuple.Create("\"", 12200)
            
            #line 192 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 12194), Tuple.Create<System.Object, System.Int32>(TLDId,12194), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 12201), Tuple.Create("\"", 12243)
            
            #line 192 "..\..\Views\DomainTLD\AddTLD.cshtml"
     , Tuple.Create(Tuple.Create("", 12209), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[l].TLDId,12209), false)
);

WriteLiteral(" />\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 12309), Tuple.Create("\"", 12324)
            
            #line 193 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 12316), Tuple.Create<System.Object, System.Int32>(RenewPriceId,12316), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 12325), Tuple.Create("\"", 12385)
            
            #line 193 "..\..\Views\DomainTLD\AddTLD.cshtml"
    , Tuple.Create(Tuple.Create("", 12333), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[l].IsRenewPrice.ToString(),12333), false)
);

WriteLiteral(" />\r\n                                        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 12451), Tuple.Create("\"", 12479)
            
            #line 194 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 12458), Tuple.Create<System.Object, System.Int32>("HRen"+rn,12458), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 12480), Tuple.Create("\"", 12498)
            
            #line 194 "..\..\Views\DomainTLD\AddTLD.cshtml"
 , Tuple.Create(Tuple.Create("", 12488), Tuple.Create<System.Object, System.Int32>(rn,12488), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("                                    </td>\r\n                                    <td" +
"");

WriteLiteral(" class=\" \"");

WriteLiteral(">");

            
            #line 196 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                          Write(Model.TLDPrices[l].Year);

            
            #line default
            #line hidden
WriteLiteral("   ");

            
            #line 196 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                          Write(yearText);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                    <td");

WriteLiteral(" class=\" \"");

WriteLiteral(">\r\n                                        <a");

WriteAttribute("href", Tuple.Create(" href=\"", 12746), Tuple.Create("\"", 12827)
, Tuple.Create(Tuple.Create("", 12753), Tuple.Create("Javascript:DomainTLD.RemoveRenewPrice(\'", 12753), true)
            
            #line 197 "..\..\Views\DomainTLD\AddTLD.cshtml"
, Tuple.Create(Tuple.Create("", 12792), Tuple.Create<System.Object, System.Int32>(Model.TLDPrices[l].Year,12792), false)
, Tuple.Create(Tuple.Create("", 12825), Tuple.Create("\')", 12825), true)
);

WriteLiteral(">");

            
            #line 197 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                                                                                             Write(Localizer.T(Html, "add-tld", "Remove"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                                    </td>\r\n                                " +
"</tr>\r\n");

            
            #line 199 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                l++;
                            }
                        }

            
            #line default
            #line hidden
WriteLiteral("                        ");

            
            #line 201 "..\..\Views\DomainTLD\AddTLD.cshtml"
                          if (l <= 0)
                         {

            
            #line default
            #line hidden
WriteLiteral("                            <tr");

WriteLiteral(" id=\"norenewPrice\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" colspan=\"3\"");

WriteLiteral(">");

            
            #line 204 "..\..\Views\DomainTLD\AddTLD.cshtml"
                            Write(Localizer.T(Html, "add-tld", "NoPriceFound"));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                            </tr>\r\n");

            
            #line 206 "..\..\Views\DomainTLD\AddTLD.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </tbody>\r\n                </table>\r\n\r\n            </d" +
"iv>\r\n        </div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-sm-offset-4 col-sm-8\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table table-striped\"");

WriteLiteral(" id=\"\"");

WriteLiteral(">\r\n                    <tbody>\r\n                        <tr>\r\n               " +
"             <td>\r\n");

WriteLiteral("                                ");

            
            #line 219 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                Write(Html.TextBoxFor(model => model.RenewalPrice, new { @class = "form-control control-verysmall mandatory" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n                            <td>\r\n       " +
"                         <select");

WriteLiteral(" class=\"form-control control-small\"");

WriteLiteral(" name=\"RenewPriceAllowedYears\"");

WriteLiteral(" id=\"RenewPriceAllowedYears\"");

WriteLiteral(">\r\n                                   \r\n");

            
            #line 223 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                         if (Model.TLDPrices == null||renewitemcount==0)
                                        {
                                            
            
            #line default
            #line hidden
WriteLiteral("                                        <option");

WriteLiteral(" value=\"1\"");

WriteLiteral(">1 ");

            
            #line 225 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                            Write(Localizer.T(Html, "add-tld", "Year"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                        <option");

WriteLiteral(" value=\"2\"");

WriteLiteral(">2 ");

            
            #line 226 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                            Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                        <option");

WriteLiteral(" value=\"3\"");

WriteLiteral(">3 ");

            
            #line 227 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                            Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                        <option");

WriteLiteral(" value=\"4\"");

WriteLiteral(">4 ");

            
            #line 228 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                            Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                        <option");

WriteLiteral(" value=\"5\"");

WriteLiteral(">5 ");

            
            #line 229 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                            Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                        <option");

WriteLiteral(" value=\"6\"");

WriteLiteral(">6 ");

            
            #line 230 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                            Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                        <option");

WriteLiteral(" value=\"7\"");

WriteLiteral(">7 ");

            
            #line 231 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                            Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                        <option");

WriteLiteral(" value=\"8\"");

WriteLiteral(">8 ");

            
            #line 232 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                            Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                        <option");

WriteLiteral(" value=\"9\"");

WriteLiteral(">9 ");

            
            #line 233 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                            Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

WriteLiteral("                                        <option");

WriteLiteral(" value=\"10\"");

WriteLiteral(">10 ");

            
            #line 234 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                             Write(Localizer.T(Html, "add-tld", "Years"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

            
            #line 235 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                        }
                                        else
                                        {
                                            
            
            #line default
            #line hidden
            
            #line 240 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                       foreach (var priceYear in years)
                                        {
                                            if (!Model.TLDPrices.Any(i => i.Year == priceYear && i.IsRenewPrice))
                                            {
                                                if (priceYear == 1)
                                                {
            
            #line default
            #line hidden
WriteLiteral("                                                    <option");

WriteAttribute("value", Tuple.Create(" value=\"", 15861), Tuple.Create("\"", 15879)
, Tuple.Create(Tuple.Create("", 15869), Tuple.Create<System.Object, System.Int32>(priceYear, 15869), false)
);

WriteLiteral(">");

Write(priceYear);

WriteLiteral(" ");

Write(Localizer.T(Html, "add-tld", "Year"));

WriteLiteral("</option>\r\n");

            
            #line 245 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                }
                                                else
                                                {
            
            #line default
            #line hidden
WriteLiteral("                                                    <option");

WriteAttribute("value", Tuple.Create(" value=\"", 16144), Tuple.Create("\"", 16162)
, Tuple.Create(Tuple.Create("", 16152), Tuple.Create<System.Object, System.Int32>(priceYear, 16152), false)
);

WriteLiteral(">");

Write(priceYear);

WriteLiteral(" ");

Write(Localizer.T(Html, "add-tld", "Years"));

WriteLiteral("</option>\r\n");

            
            #line 246 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                }
                                            }
                                        }
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                    \r\n                                    \r\n    " +
"                            </select>\r\n                            </td>\r\n     " +
"                       <td>\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" id=\"btnaddrenewprice\"");

WriteLiteral(" class=\"btn btn-primary  \"");

WriteLiteral(" onclick=\"DomainTLD.AddRenewPrice(this)\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 252 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                                                                      Write(Localizer.T(Html, "add-tld", "AddPrice"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                            </td>\r\n                        </tr>\r\n  " +
"                  </tbody>\r\n                </table>\r\n            </div>\r\n    " +
"    </div>\r\n    </div>\r\n");

            
            #line 260 "..\..\Views\DomainTLD\AddTLD.cshtml"


        
            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" id=\"btnSave\"");

WriteLiteral(" disabled =\"disabled\" class=\"btn btn-primary\"><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 263 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                            Write(savemesgge);

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 264 "..\..\Views\DomainTLD\AddTLD.cshtml"
                                                                                                                       Write(Localizer.T(Html, "add-message", "Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n");

            
            #line 267 "..\..\Views\DomainTLD\AddTLD.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n        $.validator.unobtrusive.parse(\'#addtld\');\r\n\r\n        function ToggleB" +
"uttonStatus() {\r\n            if ($(\'#DomainRegId\').val() == 0 || $(\'#DomainRegId\')" +
".val() == \"0\") {\r\n                $(\"#addtld #btnSave\").prop(\"disabled\", true)" +
";\r\n\r\n            } else {\r\n                $(\"#addtld #btnSave\").prop(\"disabl" +
"ed\", false);\r\n            }\r\n        }\r\n\r\n    </script>\r\n</div>\r\n");

        }
    }
}
#pragma warning restore 1591
