/*
 * Renders the page for customizing a gateway's custom variables. It first sets the model's title
 * and breadcrumbs, then writes an Ajax form. The form lists each entry of
 * Model.GatewayConfVariables as a table row carrying hidden inputs, and it offers blank fields for
 * entering one more variable. The hidden inputs are named GatewayConfVariables[j].Property, with j
 * counting up from zero, so a post to AddGatewayConfigVariables on the Gateway controller lets the
 * default model binder rebuild the whole list. Row ids, delete buttons and the listcount field
 * connect this markup to client functions on the Gateway, Layout and Common script objects.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using System.Web.WebPages.Scope;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models;
    using BRARENEX.Web.Models.Email;
    using BRARENEX.Web.Models.Gateway;
    using BRARENEX.Web.Models.Reports;
    using BRARENEX.Web.Models.Shared;
    
    #line 1 "..\..\Views\Gateway\CustomizeGateway.cshtml"
    
    #line default
    #line hidden
    using System.Web.UI.HtmlControls;
    
    public class _Page_Views_Gateway_CustomizeGateway_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Gateway.GatewayConfigVariablesModel>
    {
        /// <summary>
        /// Exposes the running HTTP application as the global_asax type by casting
        /// Context.ApplicationInstance, so the page can reach members declared on that class.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes all output in document order, so any model changes made at the top (title and
        /// breadcrumbs) are in place before the first markup is emitted.
        /// </summary>
        public override void Execute()
        {
            
            #line 3 "..\..\Views\Gateway\CustomizeGateway.cshtml"
          
            // The two branches differ only in the leading title text: the add text when
            // ViewBag.IsAddGateway is true, the edit text otherwise. Both then append the same
            // step-2 text in parentheses, for example "Add gateway (step 2)".
            if (ViewBag.IsAddGateway)
            {
                Model.Title = Localizer.T(Html, "customize-gateway", "Quick-Link1-AddGateway");
                //Add to title link to step 2
                Model.Title = Model.Title + " (" + Localizer.T(Html, "edit-gateway", "Quick-Link1-Gateway-step2") + ")";
            }
            else
            {
                Model.Title = Localizer.T(Html, "customize-gateway", "Quick-Link1-EditGateway");
                //Add to title link to step 2
                Model.Title = Model.Title + " (" + Localizer.T(Html, "edit-gateway",  "Quick-Link1-Gateway-step2") + ")";
            }
            
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 22 "..\..\Views\Gateway\CustomizeGateway.cshtml"
  // Replaces any breadcrumb list already on the model with three localized entries, in order:
  // gateways, edit gateway, custom variables.
  Model.BredCrums = new List<string>
  {
    Localizer.T(Html, "customize-gateway", "Quick-Link1-Gateways"),
    Localizer.T(Html, "customize-gateway", "Quick-Link1-EditGateway"),
    Localizer.T(Html, "customize-gateway", "Quick-Link1-CustomVariables")
  };

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 31 "..\..\Views\Gateway\CustomizeGateway.cshtml"
  // Posts the form with POST and swaps the content of the element with id CustomizeGateway for the
  // response. That element is the form itself, so a server reply redraws the form in place.
  // Layout.Loading shows a busy indicator before the request and hides it once the request
  // completes.
  var ajaxOptions = new AjaxOptions { HttpMethod = "Post", InsertionMode = InsertionMode.Replace, UpdateTargetId = "CustomizeGateway", OnBegin = "Layout.Loading(true);", OnComplete = "Layout.Loading(false);" };

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div id=\"configGateway\">\r\n\r\n");

            
            #line 38 "..\..\Views\Gateway\CustomizeGateway.cshtml"
         // The id given here must stay equal to UpdateTargetId in ajaxOptions; otherwise the Ajax
         // response would land in some other element or nowhere.
         using (Ajax.BeginForm("AddGatewayConfigVariables", "Gateway", ajaxOptions, new
         {
             @class = "form-horizontal",
             id = "CustomizeGateway",
             name = "CustomizeGateway"
         }))
        {
            
            #line default
            #line hidden
            
            #line 40 "..\..\Views\Gateway\CustomizeGateway.cshtml"
       // Places the anti-forgery hidden field inside the form so that it is posted together with
       // the variable list.
       Write(Html.AntiForgeryToken());
            
            #line default
            #line hidden
            
            #line 41 "..\..\Views\Gateway\CustomizeGateway.cshtml"
        var label = Localizer.T(Html, "customize-gateway", "Save");
            
            #line default
            #line hidden
WriteLiteral("    <h3 class=\"section-heading\">\r\n            ");

            
            #line 43 "..\..\Views\Gateway\CustomizeGateway.cshtml"
        // Write HTML-encodes the strings it is given, while WriteLiteral emits its text unchanged.
        // That is why model and localized values go through Write and fixed markup goes through
        // WriteLiteral.
        Write(Localizer.T(Html, "customize-gateway", "TH-CustomVariables"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h3>\r\n");

WriteLiteral("        <div class=\"table-responsive\">\r\n           \r\n            <table class=\"table table-striped\" id=\"configvariables\" style=\"font-size: 12px;\">\r\n                <thead style=\"font-size: 11px;\">\r\n                    <tr>\r\n                        <th>");

            
            #line 49 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                       Write(Localizer.T(Html, "customize-gateway", "DisplayName"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 50 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                       Write(Localizer.T(Html, "customize-gateway", "HelpText"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 51 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                       Write(Localizer.T(Html, "customize-gateway", "VariableName"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 52 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                       Write(Localizer.T(Html, "customize-gateway", "FixedValue"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 53 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                       Write(Localizer.T(Html, "customize-gateway", "HttpPostVariable"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 54 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                       Write(Localizer.T(Html, "customize-gateway", "Action"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                    </tr>\r\n                </thead>\r\n");

// A hidden "notfound" row is written after the data rows, so client script can reveal it when the
// table has no variables.
WriteLiteral("                <tbody>\r\n");

            
            #line 58 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                    
                    // i is the 1-based row number, used for the tr id "row{i}" and passed to the
                    // delete button. j is the 0-based index used in the GatewayConfVariables[j]
                    // input names. Both advance once per item, so in every row i equals j + 1.
                    var i = 0;
                    var j = 0;
                    // value holds the text shown in the fixed-value column; "-" means that no
                    // fixed value is shown.
                    var value = "-";
                    foreach (var item in Model.GatewayConfVariables)
                    {
                        // Reset on every pass so that a fixed value from the previous row cannot
                        // carry over into a non-fixed row.
                        value = "-";
                        // A value is shown only when the variable is fixed and its value is not
                        // the empty string. A null VariableValue also passes this test, so value
                        // becomes null and the cell prints nothing instead of "-".
                        if (item.IsFixed && (item.VariableValue != ""))
                        {
                           value = item.VariableValue;
                    }
                        i = i + 1;
                    
            
            #line default
            #line hidden
// The id "row{i}" is the handle the delete button refers to, e.g. the third variable gets tr id
// "row3" and calls Gateway.DelCustomVar('3').
WriteLiteral("            <tr id=\"row");

            
            #line 70 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                Write(i);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n                <td>\r\n");

WriteLiteral("                    ");

            
            #line 72 "..\..\Views\Gateway\CustomizeGateway.cshtml"
               // The visible text and the hidden field carry the same description. The hidden copy
               // is the one that posts back, since plain cell text is not submitted with a form.
               Write(item.VariableDescription);

            
            #line default
            #line hidden
WriteLiteral("\r\n                    <input type=\"hidden\" name=\"GatewayConfVariables[");

            
            #line 73 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                          // The default model binder reads
                                                          // GatewayConfVariables[0], [1], ... and stops at the
                                                          // first missing index. These names therefore have to
                                                          // run from zero without gaps for every row to bind.
                                                          Write(j);

            
            #line default
            #line hidden
WriteLiteral("].VariableDescription\" value=\"");

            
            #line 73 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                              Write(item.VariableDescription);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n                </td> \r\n                    <td>\r\n");

WriteLiteral("                    ");

            
            #line 76 "..\..\Views\Gateway\CustomizeGateway.cshtml"
               Write(item.HelpText);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        <input type=\"hidden\" name=\"GatewayConfVariables[");

            
            #line 77 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                          Write(j);

            
            #line default
            #line hidden
WriteLiteral("].HelpText\" value=\"");

            
            #line 77 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                        Write(item.HelpText);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n                </td>\r\n                <td>\r\n");

WriteLiteral("                    ");

            
            #line 80 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                Write(item.VariableName);

            
            #line default
            #line hidden
WriteLiteral("\r\n                <input type=\"hidden\" name=\"Hid");

            
            #line 81 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                     // An extra hidden field named "Hid{j}" whose value is also j,
                                     // so the row's zero-based index is present both in the name
                                     // and in the value.
                                     Write(j);

            
            #line default
            #line hidden
WriteLiteral("\" value=\"");

            
            #line 81 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                    Write(j);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n                <input type=\"hidden\" name=\"GatewayConfVariables[");

            
            #line 82 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                          Write(j);

            
            #line default
            #line hidden
WriteLiteral("].VariableName\" value=\"");

            
            #line 82 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                          Write(item.VariableName);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n                <input type=\"hidden\" name=\"GatewayConfVariables[");

            
            #line 83 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                          Write(j);

            
            #line default
            #line hidden
WriteLiteral("].GatewayConfigVariableId\" value=\"");

            
            #line 83 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                                   // GatewayConfigVariableId posts back with each row,
                                                                                   // so the receiving action gets the stored id of
                                                                                   // every existing variable along with its other
                                                                                   // properties.
                                                                                   Write(item.GatewayConfigVariableId);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n\r\n            </td>\r\n            <td>\r\n");

WriteLiteral("                ");

            
            #line 87 "..\..\Views\Gateway\CustomizeGateway.cshtml"
            Write(value);

            
            #line default
            #line hidden
WriteLiteral("\r\n            <input type=\"hidden\" name=\"GatewayConfVariables[");

            
            #line 88 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                      Write(j);

            
            #line default
            #line hidden
WriteLiteral("].IsFixed\" value=\"");

            
            #line 88 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                      // bool.ToString() produces "True" or "False", and
                                                                      // the model binder parses either of these back into
                                                                      // the IsFixed property.
                                                                      Write(item.IsFixed.ToString());

            
            #line default
            #line hidden
WriteLiteral("\">\r\n            <input type=\"hidden\" name=\"GatewayConfVariables[");

            
            #line 89 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                      Write(j);

            
            #line default
            #line hidden
WriteLiteral("].VariableValue\" value=\"");

            
            #line 89 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                          // The raw VariableValue posts back even when the
                                                                          // visible cell shows "-". Hiding a value on screen
                                                                          // therefore does not drop it from the submitted
                                                                          // data.
                                                                          Write(item.VariableValue);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n            </td>\r\n            <td>\r\n");

WriteLiteral("                ");

            
            #line 92 "..\..\Views\Gateway\CustomizeGateway.cshtml"
            // The cell shows a literal "Yes" or "No" that is not localized. The hidden IsPost
            // field posts the actual boolean.
            Write(item.IsPost ? "Yes" : "No");

            
            #line default
            #line hidden
WriteLiteral("\r\n            <input type=\"hidden\" name=\"GatewayConfVariables[");

            
            #line 93 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                      Write(j);

            
            #line default
            #line hidden
WriteLiteral("].IsPost\" value=\"");

            
            #line 93 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                  Write(item.IsPost.ToString());

            
            #line default
            #line hidden
// The delete call receives i, the 1-based row number matching the tr id, and not the binding index
// j.
WriteLiteral("\">\r\n            </td>\r\n                <td>\r\n                    <div class=\"btn-gro" +
"up\">\r\n                        <button class=\"btn-white btn btn-xs\" name=\"DelCus" +
"tomVar\" onclick=\"Gateway.DelCustomVar(\'");

            
            #line 96 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                   Write(i);

            
            #line default
            #line hidden
WriteLiteral("\');\">");

            
            #line 96 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                               Write(Localizer.T(Html, "customize-gateway", "Delete"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                    </div>\r\n                    ");

WriteLiteral("\r\n                </td>\r\n            </tr>\r\n");

            
            #line 101 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                        // j is advanced only at the end of the loop body, so every hidden input in
                        // a row shares the same index.
                        j++;
                    }
                    // After the loop j equals the item count, so decrementing it leaves the last
                    // index used. With three variables, j runs 0, 1, 2, ends at 3 and becomes 2.
                    // With an empty list it becomes -1.
                    j--;
                  
            
            #line default
            #line hidden
// The notfound row starts hidden and holds the localized "not found" message, ready for client
// script to display.
WriteLiteral("\r\n                    <tr id=\"notfound\" style=\"display:none\">\r\n                        <td" +
"><label class=\"col-sm-4 control-label\">");

            
            #line 105 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                             Write(Localizer.T(Html, "customize-gateway", "NotFound"));

            
            #line default
            #line hidden
WriteLiteral("</label></td>\r\n                    </tr>\r\n                </tbody>\r\n            </" +
"table>\r\n            <input type=\"hidden\" name=\"listcount\" id=\"listcount\" value=\"");

            
            #line 108 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                              // listcount therefore holds the highest row index
                                                                              // (count minus one, or -1 when empty) and not the
                                                                              // number of rows. Client script that appends rows
                                                                              // must keep this meaning.
                                                                              Write(j);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n            <input type=\"hidden\" name=\"GatewayId\" id=\"GatewayId\" value=\"");

            
            #line 109 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                      // GatewayId is posted with the list so that the
                                                                      // receiving action knows which gateway the variables
                                                                      // belong to.
                                                                      Write(Model.GatewayId);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n\r\n        </div>\r\n");

WriteLiteral("        <div class=\"form-group\">\r\n            <label class=\"col-sm-4 control-labe" +
"l\">");

            
            #line 113 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                        Write(Localizer.T(Html, "customize-gateway", "DisplayName"));

            
            #line default
            #line hidden
// vardesc, varhelp, varname and varval are not bound to the model by name. They are entry fields
// for a new variable, read by Gateway.AddConfigVariables, and the "mandatory" class marks the
// required ones.
WriteLiteral("</label>\r\n\r\n            <div class=\"col-sm-8\">\r\n                <span class=\"contro" +
"l-container\">\r\n                    <input type=\"text\" name=\"vardesc\" id=\"varde" +
"sc\" class=\"form-control mandatory\">\r\n                </span>\r\n            " +
"</div>\r\n        </div>\r\n");

WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"col-sm-4 control-label\">");

            
            #line 121 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                        Write(Localizer.T(Html, "customize-gateway", "HelpText"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n        <div class=\"col-sm-8\">\r\n            <span class=\"control-con" +
"tainer\">\r\n                <input type=\"text\" name=\"varhelp\" id=\"varhelp\" cla" +
"ss=\"form-control\">\r\n            </span>\r\n        </div>\r\n    </div>\r\n");

WriteLiteral("        <div class=\"form-group\">\r\n            <label class=\"col-sm-4 control-labe" +
"l\">");

            
            #line 131 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                        Write(Localizer.T(Html, "customize-gateway", "VariableName"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n            <div class=\"col-sm-8\">\r\n                <span class=\"contro" +
"l-container\">\r\n                    <input type=\"text\" name=\"varname\" id=\"varn" +
"ame\" class=\"form-control mandatory\">\r\n                </span>\r\n            " +
"</div>\r\n        </div>      \r\n");

            
            #line 138 "..\..\Views\Gateway\CustomizeGateway.cshtml"
   // The hasfixed checkbox starts unchecked and calls Gateway.ShowHideConfigVarRow on click, which
   // is how the hidden varvaldiv block below gets shown or hidden.
   Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "customize-gateway", "HasFixedValue"), Html.CheckBox("hasfixed", false, new { onclick = "Gateway.ShowHideConfigVarRow();" }), null, false, Localizer.T(Html, "edit-gateway", "Yes")));

            
            #line default
            #line hidden
// Starts hidden to match the unchecked hasfixed box; the value field is only relevant for a fixed
// variable.
WriteLiteral("    <div class=\"form-group\" style=\"display:none\" id=\"varvaldiv\">\r\n        <labe" +
"l class=\"col-sm-4 control-label\">");

            
            #line 140 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                        Write(Localizer.T(Html, "customize-gateway", "VariableValue"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n        <div class=\"col-sm-8\">\r\n            <span class=\"control-con" +
"tainer\">\r\n                <input type=\"text\" name=\"varval\" id=\"varval\" cla" +
"ss=\"form-control mandatory\">\r\n            </span>\r\n        </div>\r\n    </d" +
"iv>\r\n");

            
            #line 146 "..\..\Views\Gateway\CustomizeGateway.cshtml"
   // The ispost checkbox starts checked, so a new variable defaults to being posted. Html.CheckBox
   // also emits a hidden "false" input with the same name, so an unchecked box still sends a
   // value.
   Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "customize-gateway", "HttpPostVariable"),Html.CheckBox("ispost", true), null, false, Localizer.T(Html, "edit-gateway", "Yes")));

            
            #line default
            #line hidden
// The link only runs Gateway.AddConfigVariables on the client; it does not submit the form. The
// new row is saved only when the form is later submitted with Save.
WriteLiteral("        <span class=\"pull-right\"><a class=\"btn btn-primary add_btn btn-xs\" href=\"ja" +
"vascript:Gateway.AddConfigVariables()\" style=\"margin-bottom: 0px!important; lin" +
"e-height:20px;\"><i class=\"fa fa-plus\">&nbsp;</i> ");

            
            #line 147 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                                                                                                                   Write(Localizer.T(Html, "customize-gateway", "setconfigvariable"));

            
            #line default
            #line hidden
WriteLiteral("</a></span>\r\n");

WriteLiteral("        <div class=\"hr-line-dashed\"></div>\r\n");

// The Save button is the form's submit, so it sends the Ajax post described by ajaxOptions.
WriteLiteral("       <div class=\"form-group\">\r\n            <div class=\"col-sm-8 col-sm-offset-4" +
"\">\r\n                <button type=\"submit\" class=\"btn btn-primary\"><i class=\"fa f" +
"a-floppy-o\"></i> &nbsp;");

            
            #line 155 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                                                                 Write(Localizer.T(Html, "add-message", "Save"));

            
            #line default
            #line hidden
// type="button" keeps Cancel from submitting the form; it only calls Layout.CloseModelDialog.
WriteLiteral("</button>\r\n                 <button type=\"button\"  class=\"btn btn-white\" onclic" +
"k=\"Layout.CloseModelDialog();\"><i class=\"fa fa-ban\"></i> &nbsp;");

            
            #line 156 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                                                                                                                                                    Write(Localizer.T(Html, "add-message", "Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n");

            
            #line 159 "..\..\Views\Gateway\CustomizeGateway.cshtml"
        }
        

            
            #line default
            #line hidden
// This script runs after the closing form, so all the inputs it works with already exist in the
// page.
WriteLiteral("</div>\r\n<script type=\"text/javascript\">\r\n    Common.ToggleState(");

            
            #line 162 "..\..\Views\Gateway\CustomizeGateway.cshtml"
                  // ViewBag.IsExisting is written straight into the script as an argument to
                  // Common.ToggleState, so its text must form a valid JavaScript value, e.g.
                  // "True" or "False" rendered as is.
                  Write(ViewBag.IsExisting);

            
            #line default
            #line hidden
// jQuery unobtrusive validation reads the validation attributes inside #configGateway and attaches
// rules to those elements. Running it here covers this markup whenever it is written into the
// page.
WriteLiteral(");\r\n \r\n    $.validator.unobtrusive.parse(\'#configGateway\');\r\n</script>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
