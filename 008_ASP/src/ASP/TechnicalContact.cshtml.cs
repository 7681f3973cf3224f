/*
 * Renders a form for editing a domain's technical contact, which posts by AJAX to the
 * TechnicalContact action of DomainRegistration. Execute first sets the page title and breadcrumbs
 * on the model and defaults StateProvince to "0". It then writes hidden DomainName and
 * RegistrationId fields, labelled input rows, a country combobox and a state or province area that
 * switches between a select list and a free-text box, followed by Save and Cancel buttons. A
 * closing script registers client-side validation for the form.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.WebPages;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.Routing;
using System.Web.Security;
using System.Web.UI;
using BRARENEX.Web;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Shared;
using System.Web.UI.WebControls;
using System.IO;
using System.Linq.Expressions;
namespace ASP
{
    /// <summary>
    /// View typed over DomainContactModel; all of its output is produced by Execute in a single
    /// top-to-bottom pass.
    /// </summary>
    public class _Page_Views_DomainRegistration_TechnicalContact_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.RegisteredDomains.DomainContactModel>
    {
        public _Page_Views_DomainRegistration_TechnicalContact_cshtml()
        {
        }
        /// <summary>
        /// Casts the current request's application object to global_asax, so it throws
        /// InvalidCastException if the running application is of any other type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// The model is changed (Title, BredCrums, StateProvince) before any markup is written, so
        /// every later read in this method sees those values.
        /// </summary>
        public override void Execute()
        {
            
            #line 1 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"

// Title text comes from the "change-contact" localisation section, while most field labels below
// come from "register-domain".
Model.Title = Localizer.T(Html, "change-contact", "Quick-Link1-EditTechnicalContact");

            
            #line default
            #line hidden
            
            #line 6 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"

  // Two breadcrumb entries, in order: the registered-domains list, then this edit page.
  Model.BredCrums = new List<string> { Localizer.T(Html, "change-contact", "RegisteredDomains"), Localizer.T(Html, "change-contact", "Quick-Link1-EditTechnicalContact") };
    // POSTs the form and replaces the content of the element with id "techcontact" with the
    // response, calling Layout.Loading(true) before the request and Layout.Loading(false) after
    // it.
    AjaxOptions ajaxOptions = new AjaxOptions { HttpMethod = "Post", InsertionMode = InsertionMode.Replace, UpdateTargetId = "techcontact", OnBegin = "Layout.Loading(true);", OnComplete = "Layout.Loading(false);" };
    // Writes "0" back into the model when StateProvince is null, so the local copy and the model
    // agree; for example null becomes "0", while an existing value such as "ON" is kept.
    var StateProvince = (Model.StateProvince ?? (Model.StateProvince = "0"));

            
            #line default
            #line hidden
// Outer container; it carries the same id as the AJAX update target.
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"");

            
            #line 11 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
Write("techcontact");

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n\r\n");

            
            #line 13 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
    
            
            #line default
            #line hidden
            // The disposable returned by BeginForm writes the closing form tag when the using
            // block ends, so every field written inside the block belongs to this form.
            using (Ajax.BeginForm("TechnicalContact", "DomainRegistration", ajaxOptions, new { @class = "form-horizontal", id = "techcontact", name = "techcontact" }))
            {


            
            #line default
            #line hidden
// DomainName and RegistrationId travel only as hidden inputs, which is how the posted form
// identifies the registration being edited.
WriteLiteral("        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"DomainName\"");

WriteLiteral(" id=\"DomainName\"");

// When DomainName is null the whole value attribute is left out rather than written empty.
WriteAttribute("value", Tuple.Create(" value=\"", 1101), Tuple.Create("\"", 1126)
            
            #line 16 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
, Tuple.Create(Tuple.Create("", 1109), Tuple.Create<System.Object, System.Int32>(Model.DomainName
            
            #line default
            #line hidden
, 1109), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"RegistrationId\"");

WriteLiteral(" id=\"RegistrationId\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1202), Tuple.Create("\"", 1231)
            
            #line 17 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
, Tuple.Create(Tuple.Create("", 1210), Tuple.Create<System.Object, System.Int32>(Model.RegistrationId
            
            #line default
            #line hidden
, 1210), false)
);

WriteLiteral(" />\r\n");

            
            #line 18 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
// Domain name is shown as read-only text; the value that is submitted comes from the hidden input
// above.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "DomainName"), InputMaskHelper.DisplayLabel(Html, Model.DomainName, "")  ));

            
            #line default
            #line hidden
            
            #line 19 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
// Organization gets no validation message and no "mandatory" class, unlike the rows that follow.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "Organization"), Html.TextBoxFor(model => model.Organization, new { @class = "form-control" }), null, true)); 

            
            #line default
            #line hidden
            
            #line 20 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
// The "mandatory" CSS class and the validation message placeholder are set per row; the name given
// to TextBoxFor (FName) is the field name the post sends.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "FirstName"), Html.TextBoxFor(model => model.FName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.FName), true)); 

            
            #line default
            #line hidden
            
            #line 21 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "LastName"), Html.TextBoxFor(model => model.LName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.LName), true)); 

            
            #line default
            #line hidden
            
            #line 22 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "StreetAddress"), Html.TextBoxFor(model => model.Address1, new { @class = "form-control  mandatory" }), Html.ValidationMessageFor(model => model.Address1), true)); 

            
            #line default
            #line hidden
            
            #line 23 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
// Address2 carries the same "mandatory" class as Address1.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "StreetAddress2"), Html.TextBoxFor(model => model.Address2, new { @class = "form-control  mandatory" }), Html.ValidationMessageFor(model => model.Address2), true)); 

            
            #line default
            #line hidden
            
            #line 24 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "EmailAddress"), Html.TextBoxFor(model => model.EmailAddress, new { @class = "form-control  mandatory" }), Html.ValidationMessageFor(model => model.EmailAddress), true)); 

            
            #line default
            #line hidden
            
            #line 25 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "City"), Html.TextBoxFor(model => model.City, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.City), true)); 

            
            #line default
            #line hidden
            
            #line 26 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
// Country options are loaded from Setting/GetAllCountries. Common.GetStates is called for this
// form whenever the selection changes, and with a second argument of 1 once loading completes.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "Country"), Html.Partial("AsyncCombobox",new AsyncComboboxModel{Id="Country",Name="Country",Url = Url.Action("GetAllCountries", "Setting"), SelValue = Model.Country, CssClass = "form-control-min mandatory", OnChange = "Common.GetStates(\"techcontact\")", OnComplete = "Common.GetStates(\"techcontact\",1)"}), null, true)); 

            
            #line default
            #line hidden
// The state row is built by hand instead of with RenderFormRow because it holds two alternative
// controls in one cell.
WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 27 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
                                             Write(Localizer.T(Html, "register-domain", "ProvinceState"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"control-container multi\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" id=\"existingSpan\"");

WriteLiteral(" class=\"control-container multi\"");

WriteLiteral(" style=\"width: 83%\"");

// The select is written with no options; nothing in this method fills it.
WriteLiteral(">\r\n                    <select");

WriteLiteral(" id=\"ExistingState\"");

WriteLiteral(" name=\"ExistingState\"");

WriteLiteral(" class=\"form-control mandatory \"");

WriteLiteral("></select>\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right m-t-xs\"");

// "Other" calls ToggleState with 1 and the "Existing" button below calls it with 0; these are the
// only triggers here for switching between the two spans.
WriteLiteral(" onclick=\"Common.ToggleState(\'techcontact\',1);\"");

WriteLiteral(">");

            
            #line 33 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
                                                                                                                                                       Write(Localizer.T(Html, "register-domain", "Other"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                </span>\r\n                <span");

// The free-text span starts hidden, so the select list is what shows first.
WriteLiteral(" style=\"display: none;width: 83% \"");

WriteLiteral(" id=\"otherSpan\"");

WriteLiteral(" class=\"control-container multi\"");

WriteLiteral(">\r\n");

            
            #line 35 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
                    
            
            #line default
            #line hidden
            
            #line 36 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
               // Text box prefill: empty when ViewBag.IsExisting is exactly "0", otherwise
               // Model.State. An unset ViewBag value is not equal to "0", so it also takes
               // Model.State.
               var NewState = ViewBag.IsExisting == "0" ? "" : Model.State;

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("                    ");

            
            #line 38 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
               // NewState ?? "" keeps a null Model.State from reaching the helper as a null value.
               Write(Html.TextBox("NewState", NewState ?? "", new { @class = "form-control mandatory", style = "25" ,disabled="false"}));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    <button");

WriteLiteral(" id=\"LinkExisting\"");

WriteLiteral(" name=\"LinkExisting\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right m-t-xs\"");

WriteLiteral(" onclick=\"Common.ToggleState(\'techcontact\', 0);\"");

WriteLiteral(">");

            
            #line 39 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
                                                                                                                                                      Write(Localizer.T(Html, "register-domain", "Existing"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                    <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"hiddenState\"");

// hiddenState has an id but no name, so it is not among the posted fields; it exposes the
// defaulted StateProvince (at least "0") to script by id.
WriteAttribute("value", Tuple.Create(" value=\"", 4662), Tuple.Create("\"", 4679)
            
            #line 40 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
, Tuple.Create(Tuple.Create("", 4670), Tuple.Create<System.Object, System.Int32>(StateProvince
            
            #line default
            #line hidden
, 4670), false)
);

WriteLiteral(" />\r\n                </span>\r\n                <input");

WriteLiteral(" type=\"hidden\"");

// IsExisting is always written as "0" here, whatever ViewBag.IsExisting holds.
WriteLiteral(" id=\"IsExisting\"");

WriteLiteral(" name=\"IsExisting\"");

WriteLiteral(" value=\"0\"");

WriteLiteral(" />\r\n            </span>\r\n");

WriteLiteral("            ");

            
            #line 45 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
       // One NewState validation message sits below both state controls, so it shows whichever
       // control is visible.
       Write(Html.ValidationMessageFor(model => model.NewState));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        </div>\r\n    </div>\r\n");

            
            #line 49 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
// Postal code, phone and fax follow the same row pattern, each with a "mandatory" class and its
// own validation message.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "ZipPostalCode"), Html.TextBoxFor(model => model.PostalCode, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.PostalCode), true)); 

            
            #line default
            #line hidden
            
            #line 50 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "PhoneNo"), Html.TextBoxFor(model => model.Phone, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.Phone), true)); 

            
            #line default
            #line hidden
            
            #line 51 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
// Fax is marked "mandatory" like phone.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "FaxNo"), Html.TextBoxFor(model => model.Fax, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.Fax), true)); 

            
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

// Submitting goes through the AJAX form, so the response replaces the update target instead of
// loading a new page.
WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 54 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
                                                                                                                          Write(Localizer.T(Html, "change-contact", "Save"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

// Cancel only calls Layout.CloseModelDialog; nothing is posted.
WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 55 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
                                                                                                                                                    Write(Localizer.T(Html, "change-contact", "Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n");

            
            #line 58 "..\..\Views\DomainRegistration\TechnicalContact.cshtml"
                } 

            
            #line default
            #line hidden
// Written after the using block, so the form is already closed when the outer div ends.
WriteLiteral("</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

// Reads the data-val attributes on the form's inputs and registers their rules; markup inserted
// after page load would otherwise have no client-side validation.
WriteLiteral(">\r\n    $.validator.unobtrusive.parse(\'#techcontact\');\r\n</script>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
