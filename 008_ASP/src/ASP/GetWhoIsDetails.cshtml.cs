/*
 * Renders a read-only page of domain registration details for a DomainContactsModel. Execute first
 * sets the model's Title and BredCrums, then streams a form whose markup follows a fixed order: a
 * general section with the registration date, the expiration date and two name servers, then a
 * Registrant, an Administrative and a Technical contact section. Each contact section shows the
 * same twelve fields in the same order. Every label comes from Localizer.T with the
 * "domain-contact" group, and every value passes through InputMaskHelper.DisplayLabel before
 * SharedHelpers.RenderFormRow wraps it in a row. A single button at the end closes the surrounding
 * dialog on the client.
 */
namespace ASP {
    using System.Collections.Generic;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Mvc.Html;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using System.Web.Helpers;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Common.Helpers;
    using BRARENEX.Web.Controllers;
    using BRARENEX.Web.Models.Shared;
    using ASP;
    using BRARENEX.Web.Models.RegisteredDomains;

    /// <summary>
    /// A typed view page, so Model is a DomainContactsModel. Execute dereferences Model,
    /// RegistrantContact, AdministrativeContact and TechnicalContact without checks, so all four
    /// must be non-null when the page runs, or rendering stops with a NullReferenceException
    /// partway through the output.
    /// </summary>
    public class _Page_Views_DomainRegistration_GetWhoIsDetails_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.RegisteredDomains.DomainContactsModel> {

        public _Page_Views_DomainRegistration_GetWhoIsDetails_cshtml() {
        }
        /// <summary>
        /// Exposes the running HttpApplication as the application's global_asax type, so page code
        /// can reach its members without casting at each use.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                // A direct cast, not "as": if Context.ApplicationInstance is not a global_asax,
                // reading this property throws InvalidCastException instead of returning null.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the whole page in document order. The Write and WriteLiteral calls append to the
        /// output one after another, so moving a call moves its markup. Model properties are
        /// assigned before any markup is written.
        /// </summary>
        public override void Execute() {

          #line 1 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
  


        #region Page Properties
        // Assigned on the model before rendering, so code that reads Model.Title after this view
        // has executed sees the localized "DomainWhois" text. Any earlier value is overwritten.
        this.Model.Title = Localizer.T(Html,"domain-contact", "DomainWhois");
		#endregion

		#region BreadCrums
		// Replaces any existing BredCrums list with a new two-entry list, in order
		// "RegisteredDomains" then "DomainWhois". Readers that index it get element 0 as the
		// parent step and element 1 as this page.
		this.Model.BredCrums = new List<string> { Localizer.T(Html,"domain-contact", "RegisteredDomains"), Localizer.T(Html,"domain-contact", "DomainWhois") };
        #endregion
	  

            
            #line default
            #line hidden

// The form has no action or method attributes, and its only button is type="button", so nothing on
// this page submits it. It serves as the container that carries the "form-horizontal" class.
WriteLiteral("\r\n<form");

WriteLiteral(" class=\"form-horizontal\"");

// This div wraps every section heading, every row and the button group. It is closed by the final
// literal, together with the form.
WriteLiteral(">\r\n\r\n    <div>\r\n        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

// Pure indentation literals such as this one only shape the whitespace of the emitted HTML.
// Removing them changes no rendering but makes the source harder to read.
WriteLiteral("            ");


            
            #line 11 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Write, unlike WriteLiteral, HTML-encodes plain strings. Localized heading text therefore
       // cannot inject markup, while the fixed tags around it go out raw.
       Write(Localizer.T(Html,"domain-contact", "GeneralInfo"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h3>\r\n");

WriteLiteral("        ");


            
            #line 12 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Every row uses the same pattern: a localized label, then DisplayLabel applied to one
       // model value with "" as its third argument, then the same six trailing arguments (null,
       // false and four ""). Because the rows share one argument set, changing how one row looks
       // means changing these arguments on that call only.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "RegistrationDate"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrationDate,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 13 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Same row shape as the registration date, reading Model.ExpirationDate instead.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "ExpirationDate"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.ExpirationDate,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 14 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Shows Model.PNameServer under the "NameServer" label.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "NameServer"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.PNameServer,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 15 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Shows Model.SNameServer and reuses the "NameServer" key, so the two name server rows
       // carry identical label text and are told apart only by their order: PNameServer first,
       // SNameServer second.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "NameServer"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.SNameServer,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
// Starts the registrant heading right after the last general row. The general section has no
// wrapper element of its own, so sections are separated only by these h3 headings.
WriteLiteral("\r\n        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");


            
            #line 17 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Registrant section heading. The twelve rows after it read members of
       // Model.RegistrantContact.
       Write(Localizer.T(Html,"domain-contact", "RegistrantContact"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h3>\r\n");

WriteLiteral("        ");


            
            #line 18 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Registrant rows run Organization, FName, LName, Address1, Address2, City, StateProvince,
       // PostalCode, CountryAbbrevation, Phone, Fax, EmailAddress. The administrative and
       // technical sections repeat this exact order, so a field added to one section should be
       // added at the same position in the other two to keep the sections aligned.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Organization"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.Organization,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 19 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "FirstName"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.FName,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 20 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "LastName"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.LName,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 21 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Address1"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.Address1,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 22 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Address2"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.Address2,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 23 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "City"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.City,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 24 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // The label key is the literal "State/Province", slash included, and it is used the same
       // way in all three sections. A lookup that matches keys exactly needs that same spelling.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "State/Province"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.StateProvince,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 25 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "PostalCode"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.PostalCode,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 26 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // The "Country" label sits over CountryAbbrevation, so this row shows whatever value that
       // property holds, not a separately looked-up country name.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Country"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.CountryAbbrevation,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 27 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Phone and the fax row that follows are passed straight to DisplayLabel like every other
       // value. Any formatting applied to them happens inside that helper, not here.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "PhoneNo"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.Phone,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 28 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "FaxNo"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.Fax,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 29 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "EmailAddress"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.RegistrantContact.EmailAddress,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");


            
            #line 31 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Administrative section heading. The rows that follow mirror the registrant rows but read
       // Model.AdministrativeContact.
       Write(Localizer.T(Html,"domain-contact", "AdministrativeContact"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h3>\r\n");

WriteLiteral("        ");


            
            #line 32 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // First administrative row. Reading AdministrativeContact.Organization fails if
       // AdministrativeContact is null, and by this point the general and registrant sections have
       // already been written.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Organization"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.Organization,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 33 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "FirstName"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.FName,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 34 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "LastName"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.LName,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 35 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Address1"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.Address1,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 36 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Address2"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.Address2,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 37 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "City"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.City,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 38 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "State/Province"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.StateProvince,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 39 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "PostalCode"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.PostalCode,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 40 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Administrative country row, again showing CountryAbbrevation under the "Country" label.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Country"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.CountryAbbrevation,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 41 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "PhoneNo"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.Phone,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 42 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "FaxNo"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.Fax,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 43 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "EmailAddress"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.AdministrativeContact.EmailAddress,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");


            
            #line 45 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Technical section heading. It is the last of the three contact sections.
       Write(Localizer.T(Html,"domain-contact", "TechnicalContact"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h3>\r\n");

WriteLiteral("        ");


            
            #line 46 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // Technical rows read Model.TechnicalContact in the same twelve-field order as the other
       // sections.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Organization"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.Organization,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 47 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "FirstName"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.FName,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 48 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "LastName"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.LName,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 49 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Address1"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.Address1,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 50 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Address2"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.Address2,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 51 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "City"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.City,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 52 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "State/Province"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.StateProvince,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 53 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "PostalCode"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.PostalCode,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 54 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "Country"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.CountryAbbrevation,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 55 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "PhoneNo"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.Phone,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 56 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "FaxNo"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.Fax,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 57 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
       // The last field row. The button group comes next, inside the same wrapping div.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"domain-contact", "EmailAddress"),BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.TechnicalContact.EmailAddress,""), null, false, "", "", "", ""));

            
            #line default
            #line hidden
// The button sits in its own form-group after all sections, so it appears once at the bottom and
// not per section.
WriteLiteral("\r\n\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

// Bootstrap grid classes: on small screens and up, this column spans 8 of 12 columns after a
// 4-column offset, which places the button to the right of that offset.
WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                <button");

// type="button" keeps a click from acting as a submit button for the enclosing form. The only
// effect of a click is the onclick handler.
WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

// Calls the client-side Layout.CloseModelDialog(). The page defines no other way to dismiss
// itself, so this function has to exist on the hosting page for the button to work.
WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

// The two non-breaking spaces separate the icon from the label text that follows.
WriteLiteral("></i>&nbsp;&nbsp;");


                                                                                          
                                                                                          #line 64 "..\..\Areas\Manage\Views\DomainRegistration\GetWhoIsDetails.cshtml"
                                                                                                           // The button label goes through Write like the other
                                                                                                           // localized text, so it is encoded.
                                                                                                           Write(Localizer.T(Html,"domain-contact", "Close"));

                                                                                          
                                                                                          #line default
                                                                                          #line hidden
// Closes, in nesting order, the button, the column div, the form-group div, the wrapping div
// opened after the form tag, and the form itself. Adding or removing a container earlier in the
// page means adjusting this closing sequence to match.
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</form>\r\n");

        }
    }
}
