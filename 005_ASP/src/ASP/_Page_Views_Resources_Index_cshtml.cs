/*
 * Renders the resources listing page. Execute first sets the title, breadcrumbs and buttons on the
 * shared TemplateModel. It then registers two named sections, "ListButtons" and "ListTitle", as
 * delegates, and writes the body straight out. The body embeds the ListResources action's HTML in
 * a grid container and ends with a script. That script binds the grid, fills the resource-type
 * select from a roles endpoint and fires an initial change with "global". All visible text comes
 * from Localizer.T lookups keyed by a group and a key.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Routing;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Security;
    using System.Web.SessionState;
    using BRARENEX.Web;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Security;
    
    
    /// <summary>
    /// A Razor view page typed on TemplateModel. The view body executes before its layout, so Model
    /// values assigned at the top of Execute are already in place when the layout reads them. The
    /// section delegates run only when the layout renders those sections.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class _Page_Views_Resources_Index_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel> {
        
        public _Page_Views_Resources_Index_cshtml() {
        }
        
        /// <summary>
        /// Casts the running HttpApplication to global_asax. If the application instance is of
        /// another type, the cast throws InvalidCastException.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// The three Model assignments come before any output so that the layout sees them.
        /// Everything after them either registers a section or writes body markup in document
        /// order.
        /// </summary>
        public override void Execute() {
            
            #line 4 "..\..\Views\Resources\Index.cshtml"
            // Title text comes from the "resource-manager" group with the key
            // "TH-resourceListing".
            Model.Title = BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "TH-resourceListing");
            
            #line default
            #line hidden
            
            #line 5 "..\..\Views\Resources\Index.cshtml"
            // Breadcrumb trail with two entries, in list order: the manage-resources link, then
            // the resource link.
            Model.BredCrums = new List<string>{BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "Quick-Link1-Manageresource"), BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "Quick-Link1-resource")};
            
            #line default
            #line hidden
            
            #line 6 "..\..\Views\Resources\Index.cshtml"
            // Buttons is set to null; this page's action buttons are written by the ListButtons
            // section below.
            Model.Buttons = null;
            
            #line default
            #line hidden
            
            
            #line 8 "..\..\Views\Resources\Index.cshtml"
            
            
            #line default
            #line hidden
            WriteLiteral("\r\n\r\n");
            
            
            #line 12 "..\..\Views\Resources\Index.cshtml"
            
            
            #line default
            #line hidden
            
            #line 12 "..\..\Views\Resources\Index.cshtml"
            // The ListButtons section holds a split button group. The main button calls
            // AddOn.AddResource(this). The caret button opens a dropdown with one item, which
            // calls AddOn.SellResources(this). A unit/price legend follows, and its content
            // depends on the billing flag.
            DefineSection("ListButtons", delegate() {
                
                #line default
                #line hidden
                WriteLiteral("\r\n    <div");
                
                #line 13 "..\..\Views\Resources\Index.cshtml"
                 WriteLiteral(" class=\"btn-group btn-primary-with-caret\"");
                
                #line default
                #line hidden
                WriteLiteral(">\r\n        <button");
                
                #line 14 "..\..\Views\Resources\Index.cshtml"
                 WriteLiteral(" type=\"button\"");
                
                #line default
                #line hidden
WriteLiteral(" class=\"btn btn-primary btn-xs \"");

                
                #line 14 "..\..\Views\Resources\Index.cshtml"
                           // The integers paired with each string are position markers that
                           // WriteAttribute takes alongside the text; only the strings reach the
                           // page. string.Format gets no arguments here, so the handler text
                           // passes through unchanged. The final false marks the value as
                           // non-literal, so it is HTML-encoded, which leaves this plain text as
                           // it is.
                           WriteAttribute("onclick", Tuple.Create(" onclick=\"", 588), Tuple.Create("\"", 640)
                
                #line default
                #line hidden
                , Tuple.Create(Tuple.Create("", 598), Tuple.Create<System.Object, System.Int32>(string.Format("AddOn.AddResource(this);")
                
                #line default
                #line hidden
                , 598), false)
                );
                
                #line 14 "..\..\Views\Resources\Index.cshtml"
                                                                       WriteLiteral("><i");
                
                #line default
                #line hidden
                WriteLiteral(" class=\"fa fa-plus\"");
                
                #line default
                #line hidden
                WriteLiteral("></i>&nbsp;&nbsp;");
                
                #line 14 "..\..\Views\Resources\Index.cshtml"
                                                                                                                                 // Write HTML-encodes the localized label, so
                                                                                                                                 // characters such as < or & in a translation show as
                                                                                                                                 // text rather than markup.
                                                                                                                                 Write(BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "btnAddResource"));
                
                #line default
                #line hidden
                WriteLiteral("</button>\r\n        <button");
                
                #line 15 "..\..\Views\Resources\Index.cshtml"
                 WriteLiteral(" type=\"button\"");
                
                #line default
                #line hidden
WriteLiteral(" class=\"btn btn-primary btn-xs norec-hidden\"");

                
                #line 15 "..\..\Views\Resources\Index.cshtml"
                                                            WriteLiteral(" data-toggle=\"dropdown\"");
                
                #line default
                #line hidden
                WriteLiteral(">\r\n            <span");
                
                #line 16 "..\..\Views\Resources\Index.cshtml"
                 WriteLiteral(" class=\"caret\"");
                
                #line default
                #line hidden
                WriteLiteral("></span>\r\n            <span");
                
                #line 17 "..\..\Views\Resources\Index.cshtml"
                 WriteLiteral(" class=\"sr-only\"");
                
                #line default
                #line hidden
                WriteLiteral(">\r\n");
                
                #line 18 "..\..\Views\Resources\Index.cshtml"
WriteLiteral("                ");
                
                #line 18 "..\..\Views\Resources\Index.cshtml"
           // The localized "ToggleMore" text sits in the sr-only span. It labels the caret button,
           // which otherwise shows only an icon.
           Write(BRARENEX.Web.Common.Localizer.T(Html, "generic-grid", "ToggleMore"));
                
                #line default
                #line hidden
                WriteLiteral("\r\n            </span>\r\n        </button>\r\n        ");
                
                #line 21 "..\..\Views\Resources\Index.cshtml"
   WriteLiteral("\r\n        <ul");
                
                #line 22 "..\..\Views\Resources\Index.cshtml"
         WriteLiteral(" class=\"dropdown-menu\"");
                
                #line default
                #line hidden
                WriteLiteral(" role=\"menu\"");
                
                #line default
                #line hidden
                WriteLiteral(" style=\"right: 0; left: auto\"");
                
                #line default
                #line hidden
                WriteLiteral(">\r\n            <li><a");
                
                #line 23 "..\..\Views\Resources\Index.cshtml"
             WriteLiteral(" href=\"javascript:void(0);\"");
                
                #line default
                #line hidden
// The onclick attribute is built in pieces: the opening quote, the encoded handler call, then ";"
// and a space, then the closing quote. The result is onclick="AddOn.SellResources(this); ".
WriteLiteral(" onclick=\"");

                
                #line 23 "..\..\Views\Resources\Index.cshtml"
                                                   Write(string.Format("AddOn.SellResources(this)"));

                
                #line default
                #line hidden
WriteLiteral(";");

WriteLiteral(" ");

WriteLiteral("\"");

                
                #line 23 "..\..\Views\Resources\Index.cshtml"
                                                                                                     WriteLiteral(">");
                
                #line default
                #line hidden
                
                #line 23 "..\..\Views\Resources\Index.cshtml"
                                                                                                          Write(BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "SellResources"));
                
                #line default
                #line hidden
                WriteLiteral("</a></li>\r\n        </ul>\r\n    </div>\r\n");
                
                #line 26 "..\..\Views\Resources\Index.cshtml"
    
                
                #line default
                #line hidden
                
                #line 26 "..\..\Views\Resources\Index.cshtml"
     // The session flag is read when the layout renders this section. When it is true, the legend
     // lists U, S and R (unit, setup price, recurring price). When it is false, it lists only U.
     if (BRARENEX.Web.Common.SessionObjects.UserBillingEnabled)
    {

                
                #line default
                #line hidden
                WriteLiteral("        <span");
                
                #line 28 "..\..\Views\Resources\Index.cshtml"
         WriteLiteral(" class=\"");
                
                #line default
                #line hidden
                
                #line 28 "..\..\Views\Resources\Index.cshtml"
                            // Writes the string form of ScreenResolution.Small as the span's class
                            // name. The same value is used in both branches.
                            Write(BRARENEX.Web.Common.Enums.ScreenResolution.Small);
                
                #line default
                #line hidden
                WriteLiteral("\"");
                
                #line default
                #line hidden
                WriteLiteral(">&nbsp;&nbsp; [<b>U</b> = ");
                
                #line 28 "..\..\Views\Resources\Index.cshtml"
                                                                                                                                     Write(BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "DefaultUnit"));
                
                #line default
                #line hidden
                WriteLiteral(" &nbsp;&nbsp;<b>S</b> = ");
                
                #line 28 "..\..\Views\Resources\Index.cshtml"
                                                                                                                                                                                          Write(BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "SetupPrice"));
                
                #line default
                #line hidden
                WriteLiteral("&nbsp;&nbsp;<b>R</b> = ");
                
                #line 28 "..\..\Views\Resources\Index.cshtml"
                                                                                                                                                                                                                                  Write(BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "RecurringPrice"));
                
                #line default
                #line hidden
                WriteLiteral("<b>]</b></span>\r\n");
                
                #line 29 "..\..\Views\Resources\Index.cshtml"
    }
    else
    {

                
                #line default
                #line hidden
                WriteLiteral("        <span");
                
                #line 32 "..\..\Views\Resources\Index.cshtml"
         WriteLiteral(" class=\"");
                
                #line default
                #line hidden
                
                #line 32 "..\..\Views\Resources\Index.cshtml"
                            Write(BRARENEX.Web.Common.Enums.ScreenResolution.Small);
                
                #line default
                #line hidden
                WriteLiteral("\"");
                
                #line default
                #line hidden
                WriteLiteral(">&nbsp;&nbsp; [<b>U</b> = ");
                
                #line 32 "..\..\Views\Resources\Index.cshtml"
                                                                                                                                     Write(BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "DefaultUnit"));
                
                #line default
                #line hidden
                WriteLiteral(" <b>]</b></span>\r\n");
                
                #line 33 "..\..\Views\Resources\Index.cshtml"
    }
    
                
                #line default
                #line hidden
                WriteLiteral("   \r\n");
                
                #line 35 "..\..\Views\Resources\Index.cshtml"
});

                
                #line default
                #line hidden
                WriteLiteral("\r\n");
                
                #line 37 "..\..\Views\Resources\Index.cshtml"
// Write rather than WriteLiteral, but encoding leaves these line breaks unchanged.
Write("\r\n\r\n");

                
                #line default
                #line hidden
                
                #line 37 "..\..\Views\Resources\Index.cshtml"
 // The ListTitle section renders a label and an empty ResourceType select. Its options are added
 // by the page script, and each change calls AddOn.ListResourceServerChange with the select.
 DefineSection("ListTitle", delegate() {
                WriteLiteral("\r\n\r\n    <div");
                WriteLiteral(" class=\"pull-right list-title-action\"");
                WriteLiteral(">\r\n        <table>\r\n            <tr>\r\n                <td>\r\n                    <label");
                WriteLiteral(" class=\"m-t-xs\"");
                WriteLiteral(">");
                
                #line 45 "..\..\Views\Resources\Index.cshtml"
                                                                            Write(BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "ResType"));
                
                #line default
                #line hidden
                WriteLiteral("</label>\r\n                </td>\r\n                <td>\r\n                    <select");
                WriteLiteral(" name=\"ResourceType\"");
                WriteLiteral(" id=\"ResourceType\"");
                // The attribute value is in single quotes, so the handler text contains no double
                // quotes that would need escaping.
                WriteLiteral(" onchange=\'AddOn.ListResourceServerChange(this)\'");
                WriteLiteral(" class=\"form-control\"");
                WriteLiteral(">\r\n                    </select>\r\n                </td>\r\n            </tr>\r\n" +
                        "        </table>\r\n    </div>\r\n");
});

// The script binds the grid by the id AddOnGridContainer. Renaming this id would leave the grid
// unbound.
WriteLiteral("<div");

WriteLiteral(" id=\"AddOnGridContainer\"");

WriteLiteral(" class=\"GridContainer\"");

WriteLiteral(">\r\n");

                
                #line 55 "..\..\Views\Resources\Index.cshtml"
// Html.Action runs the ListResources action of the Resources controller during this render and
// inserts its HTML here. The grid therefore arrives with its first content already in place.
Write(Html.Action("ListResources", "Resources"));

                
                #line default
                #line hidden
// ResRoleCombo appends "global" right away, then requests roles asynchronously. "custom" and
// "composite" are appended inside the success callback, after the roles. With two roles, the order
// is global, role1, role2, custom, composite. If the request fails, the callback never runs and
// only "global" remains. The document-ready handler binds the grid once the DOM is built.
WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    $(document).ready(function () {\r\n        AddOn.Bind" +
"AddOnGrid($(\"#AddOnGridContainer\"));\r\n    });\r\n    \r\n    var ResRoleCombo = fu" +
"nction() {\r\n        var resourceElem = $(\'select#ResourceType\');\r\n        res" +
"ourceElem.append(\"<option value=\'global\'>");

                
                #line 113 "..\..\Views\Resources\Index.cshtml"
                                              Write(BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "Resglobal"));

                
                #line default
                #line hidden
WriteLiteral("</option>\");\r\n        $.getJSON(Common.MakeUrl(\"Roles/GetRolesCombo?resourc" +
"eName=true\"), function (data) {\r\n            if (data.length > 0) {\r\n          " +
"      $(data).each(function() {\r\n                    var option = $(\'<option />" +
"\');\r\n                    option.attr(\'value\', this.Value).text(this.DisplayName)" +
";\r\n                    resourceElem.append(option);\r\n                });\r\n     " +
"       }\r\n            resourceElem.append(\"<option value=\'custom\'>");

                
                #line 121 "..\..\Views\Resources\Index.cshtml"
                                           Write(BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "Rescustom"));

                
                #line default
                #line hidden
WriteLiteral("</option>\");\r\n            resourceElem.append(\"<option value=\'composite\'>");

                
                #line 122 "..\..\Views\Resources\Index.cshtml"
                                              Write(BRARENEX.Web.Common.Localizer.T(Html, "resource-manager", "Rescomposite"));

                
                #line default
                #line hidden
// ResRoleCombo and ListResourceServerChange run as soon as the script is parsed, not inside the
// ready handler. The "global" change is therefore sent before the roles callback adds the other
// options. At script top level, `this` is the window object, so the handler receives the window
// and the explicit "global" value.
WriteLiteral("</option>\");\r\n        });\r\n    };\r\n    ResRoleCombo();\r\n    AddOn.ListRe" +
"sourceServerChange(this, \"global\");\r\n\r\n    $(\'#RecsPerPage\').hide();\r\n</script>\r\n");
        }
    }
}
