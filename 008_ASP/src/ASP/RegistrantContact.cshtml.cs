/*
 * Renders the form for changing a domain's registrant contact. Execute sets the page title and
 * breadcrumbs on the model, then writes an Ajax form that posts to the RegistrantContact action of
 * DomainRegistration. The server's response replaces the content of the registrantcontact element,
 * so the form can be re-rendered in place. Most rows come from SharedHelpers.RenderFormRow with
 * localized labels. The province/state row is built by hand so client script can switch between a
 * list of known states and a free-text state. A closing script re-parses unobtrusive validation
 * for the new markup.
 */
namespace ASP {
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
    using BRARENEX.Web;
    using BRARENEX.Web.Models;
    
    
    #line 2 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    
    
    #line 3 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
    using BRARENEX.Web.Common.Helpers;
    
    #line default
    #line hidden
    
    
    #line 4 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
    using BRARENEX.Web.Models.RegisteredDomains;
    
    #line default
    #line hidden
    
    
    #line 5 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    
    using System.Collections.Generic;
    
    
    /// <summary>
    /// View page typed to DomainContactModel; every field the form shows and posts is read from
    /// that model.
    /// </summary>
    public class _Page_Views_DomainRegistration_RegistrantContact_cshtml : System.Web.Mvc.WebViewPage<DomainContactModel> {
        public _Page_Views_DomainRegistration_RegistrantContact_cshtml() {
        }
        /// <summary>
        /// Casts the current request's application object to global_asax; the cast throws if the
        /// running application is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the whole page in one pass, top to bottom, so the order of the Write and
        /// WriteLiteral calls is the order of the HTML.
        /// </summary>
        public override void Execute() {
            
            #line 7 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
   // Title and breadcrumbs are set on the model before any markup is written, so anything that
   // reads Model while rendering sees the localized values.
   Model.Title = Localizer.T(Html, "change-contact", "Quick-Link1-EditRegistrantContact"); 
            
            #line default
            #line hidden
            
            #line 8 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
// Two breadcrumb entries in display order: the registered-domains list, then this edit page, both
// taken from the change-contact text section.
Model.BredCrums = new List<string> { Localizer.T(Html,  "change-contact", "RegisteredDomains"), Localizer.T(Html,  "change-contact", "Quick-Link1-EditRegistrantContact") }; 
            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 9 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
 
    // The form submits by POST and replaces the content of the element with id registrantcontact
    // with the server's response; OnBegin and OnComplete switch the Layout loading indicator on
    // and off around the request.
    AjaxOptions Ajaxconfig = new AjaxOptions
    {
        HttpMethod = "Post",
        InsertionMode = InsertionMode.Replace,
        UpdateTargetId = "registrantcontact",
        OnBegin = "Layout.Loading(true);",
        OnComplete = "Layout.Loading(false);"
    };
    // A null StateProvince is set to "0" on the model itself and also kept in state. For example,
    // null becomes "0" while "ON" stays "ON". The value is written later into the hiddenState
    // input.
    var state = Model.StateProvince ?? (Model.StateProvince = "0");

#line default
#line hidden
// This wrapper has the id named in UpdateTargetId, so a returned page lands inside it.
WriteLiteral("\r\n<div id=\"registrantcontact\">\r\n\r\n");

            
            #line 25 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
    // The using block writes the opening form tag here and the closing tag when the block ends
    // after the Save and Cancel buttons. The anonymous object adds the form's class, id and name
    // attributes.
    using (Ajax.BeginForm("RegistrantContact", "DomainRegistration", Ajaxconfig, new { @class = "form-horizontal", id = "registrantcontact", name = "registrantcontact" }))
    {

#line default
#line hidden
// Hidden RegistrationId and DomainName inputs send the record's identity back with the post,
// because the domain name is shown only as a label below.
WriteLiteral("        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"RegistrationId\"");

WriteLiteral(" id=\"RegistrationId\"");

// The attribute value is written from Model.RegistrationId; the numeric arguments are character
// offsets passed to WriteAttribute along with the value.
WriteAttribute("value", Tuple.Create(" value=\"", 1130), Tuple.Create("\"", 1159)
            
            #line 28 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
, Tuple.Create(Tuple.Create("", 1138), Tuple.Create<System.Object, System.Int32>(Model.RegistrationId
            
            #line default
            #line hidden
, 1138), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"DomainName\"");

WriteLiteral(" id=\"DomainName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1227), Tuple.Create("\"", 1252)
            
            #line 29 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
, Tuple.Create(Tuple.Create("", 1235), Tuple.Create<System.Object, System.Int32>(Model.DomainName
            
            #line default
            #line hidden
, 1235), false)
);

WriteLiteral(" />\r\n");
            
            #line 30 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
   // The domain name is shown read-only; only the hidden input above posts it.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "DomainName"), InputMaskHelper.DisplayLabel(Html, Model.DomainName, "")));

            
            #line default
            #line hidden
            
            #line 31 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
   // Organization is flagged as mandatory in the row but gets no validation message argument, an
   // empty labelCss, and no mandatory class on the textbox.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "Organization"), Html.TextBoxFor(model => model.Organization, new { @class = "form-control" }), labelCss: "", showMandatory: true));

            
            #line default
            #line hidden
            
            #line 32 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
   // Each of these rows pairs a TextBoxFor with its ValidationMessageFor, so server and
   // unobtrusive validation errors show under the field. The mandatory class is added to the
   // input's class list.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "register-domain", "FirstName"), Html.TextBoxFor(model => model.FName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.FName), showMandatory: true));

            
            #line default
            #line hidden
            
            #line 33 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "LastName"), Html.TextBoxFor(model => model.LName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.LName), showMandatory: true));

            
            #line default
            #line hidden
            
            #line 34 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "StreetAddress"), Html.TextBoxFor(model => model.Address1, new { @class = "form-control  mandatory" }), Html.ValidationMessageFor(model => model.Address1), showMandatory: true));

            
            #line default
            #line hidden
            
            #line 35 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "StreetAddress2"), Html.TextBoxFor(model => model.Address2, new { @class = "form-control  mandatory" }), Html.ValidationMessageFor(model => model.Address2), showMandatory: true));

            
            #line default
            #line hidden
            
            #line 36 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "EmailAddress"), Html.TextBoxFor(model => model.EmailAddress, new { @class = "form-control  mandatory" }), Html.ValidationMessageFor(model => model.EmailAddress), showMandatory: true));

            
            #line default
            #line hidden
            
            #line 37 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "City"), Html.TextBoxFor(model => model.City, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.City), showMandatory: true));

            
            #line default
            #line hidden
            
            #line 39 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
   // The country list loads from the GetAllCountries action of Setting, with Model.Country
   // preselected. Both change and load completion call Common.GetStates with the form id; the load
   // call also passes 1.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "Country"), Html.Partial("AsyncCombobox", new AsyncComboboxModel
    {
        Id = "Country",
        Name = "Country",
        Url = Url.Action("GetAllCountries", "Setting"),
        SelValue = Model.Country,
        CssClass = "form-control-min mandatory",
        OnChange = "Common.GetStates(\"registrantcontact\")",
        OnComplete = "Common.GetStates(\"registrantcontact\",1)"
    }), showMandatory: true));

            
            #line default
            #line hidden
// The province/state row is written by hand instead of through RenderFormRow, because it needs two
// alternating inputs and their toggle buttons.
WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 52 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
                        Write(Localizer.T(Html,  "register-domain", "ProvinceState"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"control-container multi\"");

WriteLiteral(">\r\n                <span");

// existingSpan holds an empty ExistingState select, filled in by client script, and an Other
// button that calls Common.ToggleState with 1.
WriteLiteral(" id=\"existingSpan\"");

WriteLiteral(" class=\"control-container multi\"");

WriteLiteral(" style=\"width: 83%\"");

WriteLiteral(">\r\n                    <select");

WriteLiteral(" id=\"ExistingState\"");

WriteLiteral(" name=\"ExistingState\"");

WriteLiteral(" class=\"form-control mandatory \"");

WriteLiteral("></select>\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right m-t-xs\"");

WriteLiteral(" onclick=\"Common.ToggleState(\'registrantcontact\',1);\"");

WriteLiteral(">");

            
            #line 62 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
                                                                                      Write(Localizer.T(Html,  "register-domain", "Other"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                </span>\r\n                <span");

// otherSpan starts hidden and holds the free-text NewState box and an Existing button that calls
// Common.ToggleState with 0.
WriteLiteral(" style=\"display: none;width: 83% \"");

WriteLiteral(" id=\"otherSpan\"");

WriteLiteral(" class=\"control-container multi\"");

WriteLiteral(">\r\n");

            
            #line 65 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
                     #pragma warning disable 0219
                    // The NewState text is empty when ViewBag.IsExisting equals "0"; otherwise it
                    // is Model.State.
                    string newStr = ViewBag.IsExisting == "0" ? "" : Model.State;
                    #pragma warning restore 0219

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("                    ");

            
            #line 70 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
               // newStr ?? "" makes a null Model.State render as an empty value.
               Write(Html.TextBox("NewState", newStr ?? "", new { @class = "form-control mandatory", size = "25", disabled = "false" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    <button");

WriteLiteral(" id=\"LinkExisting\"");

WriteLiteral(" name=\"LinkExisting\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right m-t-xs\"");

WriteLiteral(" onclick=\"Common.ToggleState(\'registrantcontact\', 0);\"");

WriteLiteral(">");

            
            #line 71 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
                                                                                                                           Write(Localizer.T(Html,  "register-domain", "Existing"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                    <input");

WriteLiteral(" type=\"hidden\"");

// hiddenState has an id but no name, so it does not post with the form; it exposes the state value
// computed above to page script.
WriteLiteral(" id=\"hiddenState\"");

WriteAttribute("value", Tuple.Create(" value=\"", 4694), Tuple.Create("\"", 4711)
            
            #line 72 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
, Tuple.Create(Tuple.Create("", 4702), Tuple.Create<System.Object, System.Int32>(state
            
            #line default
            #line hidden
, 4702), false)
);

WriteLiteral(" />\r\n                </span>\r\n                <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"IsExisting\"");

WriteLiteral(" name=\"IsExisting\"");

// IsExisting is always written with value "0" here; it has a name, so whatever value it holds at
// submit time posts with the form.
WriteLiteral(" value=\"0\"");

WriteLiteral(" />\r\n            </span>\r\n");
WriteLiteral("            ");

            
            #line 76 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
       // The validation message for the state row is tied to NewState, not to ExistingState.
       Write(Html.ValidationMessageFor(model => model.NewState));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        </div>\r\n    </div>\r\n");
            
            #line 80 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
        // Postal code, phone and fax use the same row pattern as the name and address fields
        // above.
        Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "ZipPostalCode"), Html.TextBoxFor(model => model.PostalCode, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.PostalCode), showMandatory: true));

            
            #line default
            #line hidden
            
            #line 81 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
        Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "PhoneNo"), Html.TextBoxFor(model => model.Phone, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.Phone), showMandatory: true));

            
            #line default
            #line hidden
            
            #line 82 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
        Write(SharedHelpers.RenderFormRow(Localizer.T(Html,  "register-domain", "FaxNo"), Html.TextBoxFor(model => model.Fax, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.Fax), showMandatory: true));

            
            #line default
            #line hidden
// A dashed separator, then the action buttons.
WriteLiteral("        <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                <button");

// The submit button triggers the Ajax post set up in Ajaxconfig.
WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 89 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
                                             Write(Localizer.T(Html,  "change-contact", "Save"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

// Cancel does not submit; it calls Layout.CloseModelDialog.
WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 90 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
                                                                                       Write(Localizer.T(Html,  "change-contact", "Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n");
            
            #line 92 "..\..\Views\DomainRegistration\RegistrantContact.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

// jQuery unobtrusive validation reads data-val attributes only when it parses markup. Calling
// parse on #registrantcontact makes the rules apply to markup inserted into the page, such as this
// form after the Ajax replace.
WriteLiteral(">\r\n    $.validator.unobtrusive.parse(\'#registrantcontact\');\r\n</script>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
