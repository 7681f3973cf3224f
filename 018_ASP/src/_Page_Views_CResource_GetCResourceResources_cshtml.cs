/*
 * Builds the provider, reference id and resource-selection part of a composite-resource form from
 * a list of resource models. An empty or null list yields only a localized message. Otherwise the
 * first item supplies the server role and provider, and ViewBag supplies the saved composite
 * resource (cResDetail) and IaasRefId, which decide what starts selected, checked, filled in or
 * disabled. The resources whose behaviour type is "key" are enumerated twice: once to build the
 * PrimaryResource dropdown, and again to build one hidden block per key resource. Each block holds
 * component dropdowns and a table of the resources whose DependentOn list names that key resource.
 * The markup wires client functions (ToggleSubResources, ToggleCResResources, ToggleResProp)
 * through onchange, onclick and data-* attributes.
 */
#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Views\CResource\GetCResourceResources.cshtml"
    using System;
    
    #line default
    #line hidden
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    
    
    #line 2 "..\..\Views\CResource\GetCResourceResources.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    using System.Web;
    
    #line 3 "..\..\Views\CResource\GetCResourceResources.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    
    #line 5 "..\..\Views\CResource\GetCResourceResources.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\CResource\GetCResourceResources.cshtml"
    using System.Web.Routing;
    
    #line default
    #line hidden
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    
    #line 6 "..\..\Views\CResource\GetCResourceResources.cshtml"
    
    #line default
    #line hidden
    
    #line 7 "..\..\Views\CResource\GetCResourceResources.cshtml"
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\CResource\GetCResourceResources.cshtml"
    
    #line default
    #line hidden
    
    #line 10 "..\..\Views\CResource\GetCResourceResources.cshtml"
    
    #line default
    #line hidden
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    
    #line 14 "..\..\Views\CResource\GetCResourceResources.cshtml"
    using BRARENEX.Web.Models;
    
    #line default
    #line hidden
    
    #line 20 "..\..\Views\CResource\GetCResourceResources.cshtml"
    using BRARENEX.Web.Models.Common;
    
    #line default
    #line hidden
    
    #line 21 "..\..\Views\CResource\GetCResourceResources.cshtml"
    
    #line default
    #line hidden
    using BRARENEX.Web.Models.Payment;
    
    #line 11 "..\..\Views\CResource\GetCResourceResources.cshtml"
    
    #line default
    #line hidden
    using BRARENEX.Web.Models.User;
    
    #line 23 "..\..\Views\CResource\GetCResourceResources.cshtml"
    
    #line default
    #line hidden
    
    #line 27 "..\..\Views\CResource\GetCResourceResources.cshtml"
    
    #line default
    #line hidden
    
    #line 33 "..\..\Views\CResource\GetCResourceResources.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    using BRARENEX.Web.Models.CResource;
    using BRARENEX.Web.Models.Resource;
    
    #line 13 "..\..\Views\CResource\GetCResourceResources.cshtml"
    
    #line default
    #line hidden
    
    /// <summary>
    /// View page typed to a list of ResourceModel, so Model below is that list and LINQ calls on it
    /// run over every item in list order.
    /// </summary>
    public class _Page_Views_CResource_GetCResourceResources_cshtml : System.Web.Mvc.WebViewPage<System.Collections.Generic.IList<BRARENEX.Web.Models.Resource.ResourceModel>>
    {

public _Page_Views_CResource_GetCResourceResources_cshtml()
        {
        }
        
        /// <summary>
        /// Exposes the running application object as ASP.global_asax; the cast throws if
        /// Context.ApplicationInstance is of another type.
        /// </summary>
        protected ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Writes the markup straight to the output in document order, so the order of WriteLiteral
        /// and Write calls is the order of the HTML; the early return stops all later output.
        /// </summary>
        public override void Execute()
        {
            
            #line 1 "..\..\Views\CResource\GetCResourceResources.cshtml"
  
    // Guard that makes the rest of the method safe to call FirstOrDefault on Model, since past
    // this point the list has at least one item.
    if (Model == null || !Model.Any())
    {

            
            #line default
            #line hidden
// Renders a form row with an empty label and the localized "not found" text in the right-hand
// column, matching the two-column layout used below.
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral("></label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <p>");

            
            #line 9 "..\..\Views\CResource\GetCResourceResources.cshtml"
              Write(Localizer.T(Html, "add-cres", @"NoCResFound"));

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n            </div>\r\n        </div>\r\n");

            
            #line 12 "..\..\Views\CResource\GetCResourceResources.cshtml"
        // Returning here leaves the provider, reference id and resource sections unrendered for an
        // empty list.
        return;
    }
    // Only the first item's server role and provider selection are read; the other items' values
    // of these properties are not consulted.
    var serverRole = Model.FirstOrDefault().ServerRoleTypes;
    var provider = Model.FirstOrDefault().ProviderSelection;
    // ViewBag.cResDetail must be set to a CResourceModel before rendering, because its id, sold
    // count, provider name, resources and components are read throughout.
    var cResDetail = (CResourceModel)ViewBag.cResDetail;
    // Read as a string and written into the IaasRefId text box below.
    var IaasRefId = (string)ViewBag.IaasRefId;


    // Combobox id and name are "Provider" followed by the server role, so a role rendered as "web"
    // gives "Providerweb"; the same text becomes the '#' selector passed to ToggleCResResources.
    var curSelection = "Provider" + serverRole;

    // True only when the composite resource already exists and has sold instances; for example
    // CompositeResourceId 5 with SoldInstances 2 gives true, while CompositeResourceId 0 or
    // SoldInstances 0 gives false. The value is passed as IsDisabled below, so true renders the
    // provider combobox disabled.
    var canChangeProvider = cResDetail.CompositeResourceId > 0 && cResDetail.SoldInstances > 0 ? true : false;

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 21 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                     Write(Localizer.T(Html, "add-cres", @"Providers"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 23 "..\..\Views\CResource\GetCResourceResources.cshtml"
           // The combobox loads its options from Providers/GetProviderTypes with ProviderName set
           // to the server role, an empty Platform, ConfiguredOnly=true and FromCRes=true. Once
           // loading completes it runs ToggleSubResources on the PrimaryResource select inside
           // #frmAddUpateCRes and then ToggleCResResources with a second argument of 1. The saved
           // ProviderName is passed as the value to preselect.
           Write(Html.Partial("AsyncCombobox", 
                                     new BRARENEX.Web.Models.Shared.AsyncComboboxModel()
                                         { 
                                         Id = curSelection, 
                                         Name = curSelection,
                                         Url = Url.Action("GetProviderTypes", "Providers") + "?ProviderName=" + serverRole 
                                                +"&Platform=&ConfiguredOnly=true&FromCRes=true",
                                          OnChange = string.Format("ToggleCResResources('#{0}');", curSelection),
                                          OnComplete = "ToggleSubResources($(\"#frmAddUpateCRes #PrimaryResource\"));" + 
                                                      string.Format("ToggleCResResources('#{0}', 1);", curSelection),
                                          SelValue = cResDetail.ProviderName,
                                          IsDisabled = canChangeProvider,
                                          DataProps = "Platform,RefrenceIdRequired,KeyValueVerification"
                                         }));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n");

            
            #line 36 "..\..\Views\CResource\GetCResourceResources.cshtml"
   // Renders a labelled row holding the IaasRefId text box, whose id and name are both "IaasRefId"
   // so it posts under that key.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-cres", @"IaaSRefId"),
                        Html.TextBox("IaasRefId", Convert.ToString(IaasRefId), new { @class = "form-control", id = "IaasRefId", name = "IaasRefId" }),
                        null, false, null, null, "iaasrefid", null));

            
            #line default
            #line hidden
            
            #line 38 "..\..\Views\CResource\GetCResourceResources.cshtml"
  
    // Deferred query over Model: it is not materialized, so both the dropdown loop and the
    // sub-resource loop re-run the filter and list the key resources in the same order.
    var graphicalResources = Model.Where(i => i.ResourceBehaviourType == "key");

            
            #line default
            #line hidden
WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 42 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                 Write(Localizer.T(Html, "add-cres", @"PrimaryResource"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n            <select");

WriteLiteral(" id=\"PrimaryResource\"");

WriteLiteral(" name=\"PrimaryResource\"");

WriteLiteral(" class=\"form-control\"");

// Changing the primary resource calls ToggleSubResources with the select element; the combobox's
// OnComplete calls the same function on this select.
WriteLiteral(" onchange=\"ToggleSubResources(this);\"");

WriteLiteral(" data-servertype=\"");

            
            #line 44 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                                                                 // Carries the server role taken from the first item
                                                                                                                 // so client script can read it from the select.
                                                                                                                 Write(serverRole);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n");

            
            #line 45 "..\..\Views\CResource\GetCResourceResources.cshtml"
              
                if (graphicalResources != null)
                {
                    foreach (var keyResource in graphicalResources)
                    {
                        // Matches the key resource against the saved composite resource's
                        // resources by ResourceId to decide whether this option starts selected.
                        var selectedResource = cResDetail.Resources.FirstOrDefault(r => r.ResourceId == keyResource.ResourceId);

                        string send = "";
                        if (selectedResource != null)
                        {
                            // An option is selected only if a saved entry exists with Quantity
                            // above zero; a saved entry with Quantity 0 leaves it unselected, as
                            // does a missing entry. If no option is marked, the browser shows the
                            // first one.
                            send = selectedResource.Quantity > 0 ? " selected = 'selected' " : "";
                        }

            
            #line default
            #line hidden
WriteLiteral("                        <option ");

            
            #line 61 "..\..\Views\CResource\GetCResourceResources.cshtml"
                           Write(send);

            
            #line default
            #line hidden
WriteLiteral(" value=\"");

            
            #line 61 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                     Write(keyResource.ResourceId);

            
            #line default
            #line hidden
WriteLiteral("\" data-toggle=\"");

            
            #line 61 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                                   // Each option carries the key resource's
                                                                                   // SupportedRoleProviders in data-toggle; the
                                                                                   // component groups and dependent rows below carry
                                                                                   // the same attribute.
                                                                                   Write(keyResource.SupportedRoleProviders);

            
            #line default
            #line hidden
WriteLiteral("\">");

            
            #line 61 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                                                                                 Write(keyResource.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

            
            #line 62 "..\..\Views\CResource\GetCResourceResources.cshtml"
                    }
                }

            
            #line default
            #line hidden
WriteLiteral("            </select>\r\n        </div>\r\n    </div>\r\n");

            
            #line 67 "..\..\Views\CResource\GetCResourceResources.cshtml"
   

    // Second pass over the same key resources, emitting one hidden block per option in the
    // dropdown above.
    if (graphicalResources != null)
    {
        foreach (var keyResource in graphicalResources)
        {

            
            #line default
            #line hidden
WriteLiteral("             <div");

// The block id is "SubResource" followed by the ResourceId, e.g. ResourceId 12 gives
// "SubResource12", which ties each block to the option whose value is 12.
WriteAttribute("id", Tuple.Create(" id=\"", 3759), Tuple.Create("\"", 3800)
, Tuple.Create(Tuple.Create("", 3764), Tuple.Create("SubResource", 3764), true)
            
            #line 70 "..\..\Views\CResource\GetCResourceResources.cshtml"
          , Tuple.Create(Tuple.Create("", 3775), Tuple.Create<System.Object, System.Int32>(keyResource.ResourceId
            
            #line default
            #line hidden
, 3775), false)
);

WriteLiteral(" class=\"sub-res-group\"");

// Every block starts hidden; nothing in this view makes one visible.
WriteLiteral(" style=\"display: none;\"");

WriteLiteral(">\r\n");

            
            #line 71 "..\..\Views\CResource\GetCResourceResources.cshtml"
              
                // Component dropdowns are emitted only for key resources that have at least one
                // component; otherwise the block goes straight to the dependency check.
                if (keyResource.ResourceComponents != null && keyResource.ResourceComponents.Any())
                {
                    // Saved component values keyed by ComponentName, rebuilt for every key
                    // resource that has components; ToDictionary throws if two saved components
                    // share a name.
                    var components = cResDetail.ResourceComponents.ToDictionary(ress => ress.ComponentName, ress => ress.Value);

                    var resources = keyResource.ResourceComponents;
                    foreach (var compProps in resources)
                    {
                        string selectedVal = "";
                        // A component with no saved value keeps selectedVal empty, so normally
                        // none of its options is marked selected.
                        if (components.ContainsKey(compProps.SystemName))
                        {
                            selectedVal = components[compProps.SystemName];
                        }

            
            #line default
            #line hidden
WriteLiteral("                 <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(" data-toggle=\"");

            
            #line 91 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                 Write(keyResource.SupportedRoleProviders);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n                     <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 92 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                        Write(compProps.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                     <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                         <select");

// The select's id and name are both the component's SystemName, so the chosen value posts under
// that name rather than a shared field name.
WriteAttribute("id", Tuple.Create(" id=\"", 4779), Tuple.Create("\"", 4803)
            
            #line 94 "..\..\Views\CResource\GetCResourceResources.cshtml"
, Tuple.Create(Tuple.Create("", 4784), Tuple.Create<System.Object, System.Int32>(compProps.SystemName
            
            #line default
            #line hidden
, 4784), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 4804), Tuple.Create("\"", 4830)
            
            #line 94 "..\..\Views\CResource\GetCResourceResources.cshtml"
, Tuple.Create(Tuple.Create("", 4811), Tuple.Create<System.Object, System.Int32>(compProps.SystemName
            
            #line default
            #line hidden
, 4811), false)
);

WriteLiteral(" class=\"form-control res-comp\"");

WriteLiteral(">\r\n");

            
            #line 95 "..\..\Views\CResource\GetCResourceResources.cshtml"
                             
                                foreach (var propValue in compProps.ComponentProps)
                                {
                                    string currSelValue = "";
                                    // Ordinal, case-sensitive comparison between the saved value
                                    // and each option's SystemName; every option that matches is
                                    // marked selected.
                                    if (selectedVal == propValue.SystemName)
                                    {
                                        currSelValue = " selected='selected' ";
                                    }

            
            #line default
            #line hidden
WriteLiteral("                             <option ");

            
            #line 104 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                Write(currSelValue);

            
            #line default
            #line hidden
WriteLiteral(" data-providers=\"");

            
            #line 104 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                   // Each component option carries its Providers list
                                                                   // in data-providers alongside its SystemName value.
                                                                   Write(propValue.Providers);

            
            #line default
            #line hidden
WriteLiteral("\" value=\"");

            
            #line 104 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                                            Write(propValue.SystemName);

            
            #line default
            #line hidden
WriteLiteral("\">");

            
            #line 104 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                                                                               Write(propValue.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

            
            #line 105 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                }

            
            #line default
            #line hidden
WriteLiteral("                         </select>\r\n                     </div>\r\n                 </div>\r\n");

            
            #line 109 "..\..\Views\CResource\GetCResourceResources.cshtml"
                    }
                }
                
                // ResourceId of the current key resource, compared as text against the entries of
                // each item's DependentOn list.
                var resId = keyResource.ResourceId;

                // DependentOn is split on commas and each piece is compared exactly, so "3,7"
                // names resources 3 and 7, while in "3, 7" the piece " 7" does not equal "7". When
                // no item in Model names this resource, the block is closed empty, without a
                // table.
                if (Model.All(i=> !i.DependentOn.Split(new char[]{','}).Contains(resId.ToString())))
                {

            
            #line default
            #line hidden
WriteLiteral("                ");

// Closes the SubResource block for a key resource that has no dependents.
WriteLiteral("</div>\r\n");

            
            #line 115 "..\..\Views\CResource\GetCResourceResources.cshtml"
                }
                else
                { 

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(" data-toggle=\"");

            
            #line 117 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                              Write(keyResource.SupportedRoleProviders);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 118 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                      Write(Localizer.T(Html, "add-cres", @"ResourcesHead"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table table-striped\"");

WriteLiteral(" style=\"width: 100%;\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n         " +
"                       <th>");

            
            #line 122 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                               Write(Localizer.T(Html, "add-cres", @"ResourceName"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n");

            
            #line 123 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                    // The Qty column header is decided over the whole Model, not
                                    // just this key resource's dependents, so it can appear above
                                    // a table whose rows have no quantity box.
                                    if (Model.Any(m => m.ProvisioningTypes == "serviceoffering") || Model.Any(m => m.ResourceBehaviourType == "limit"))
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <th>");

            
            #line 125 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                       Write(Localizer.T(Html, "add-cres", @"Qty"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n");

            
            #line 126 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </tr>\r\n                        </thead>\r\n      " +
"                  <tbody>\r\n\r\n");

            
            #line 131 "..\..\Views\CResource\GetCResourceResources.cshtml"
                            
                            // Same exact-match split test as above, selecting the rows for this
                            // key resource's table in Model order.
                            var dependentResources = Model.Where(i => i.DependentOn.Split(new char[]{','}).Contains(resId.ToString()));

                            foreach (var dependentResource in dependentResources)
                            {
                               
                                string send = "";
                                string quantity = "";
                                // For a new composite resource (id 0 or below), every dependent
                                // row starts checked with its DefaultValue as the quantity.
                                if (cResDetail.CompositeResourceId <= 0)
                                {
                                    quantity = dependentResource.DefaultValue.ToString();
                                    send = " checked='checked' ";
                                }
                                else
                                {
                                    // For an existing composite resource, a dependent resource
                                    // missing from the saved resources gets an unchecked box and
                                    // an empty quantity. A saved Quantity of 0 also leaves the box
                                    // unchecked but shows "0".
                                    var selectedResource = cResDetail.Resources.FirstOrDefault(r => r.ResourceId == dependentResource.ResourceId);

                                    if (selectedResource != null)
                                    {
                                        send = selectedResource.Quantity > 0 ? " checked='checked' " : "";
                                        quantity =selectedResource.Quantity.ToString();
                                    }
                                }

                                // "limit" rows always get a quantity box; other rows get one only
                                // when their provisioning types include "serviceoffering".
                                if (dependentResource.ResourceBehaviourType == "limit")
                                {
                                    

            
            #line default
            #line hidden
WriteLiteral("                                    <tr");

WriteLiteral(" data-toggle=\"");

            
            #line 159 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                               Write(dependentResource.SupportedRoleProviders);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" class=\"res-tr\"");

WriteLiteral(">\r\n                                        <td");

WriteLiteral(" style=\"width: 65%\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"checkbox\"");

WriteLiteral(">\r\n                                                <label>\r\n" +
"                                                    <input ");

            
            #line 165 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                          Write(send);

            
            #line default
            #line hidden
// Each checkbox id is "ResourceId" plus the resource's id, so ResourceId 9 gives "ResourceId9".
// All of them share the name "ResourceId", so only the ids of checked boxes are posted, while
// clicks go to ToggleResProp.
WriteLiteral(" id=\"ResourceId");

            
            #line 165 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                      Write(dependentResource.ResourceId);

            
            #line default
            #line hidden
WriteLiteral("\" name=\"ResourceId\" type=\"checkbox\" value=\"");

            
            #line 165 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                                                           Write(dependentResource.ResourceId);

            
            #line default
            #line hidden
WriteLiteral("\" onclick=\" ToggleResProp(this); \">\r\n");

WriteLiteral("                                                    ");

            
            #line 167 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                               Write(dependentResource.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                </label>\r\n                   " +
"                         </div>\r\n                                        </td>\r\n\r\n     " +
"                                   <td");

WriteLiteral(" style=\"width: 35%\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" class=\"form-control-min form-control qty\"");

// Every quantity box shares id and name "Qty". Unlike the checkboxes, every filled box is posted
// whether or not its row is checked, so the posted Qty and ResourceId lists can differ in length
// and are matched only by order.
WriteLiteral(" id=\"Qty\"");

WriteLiteral(" name=\"Qty\"");

WriteAttribute("value", Tuple.Create(" value=\"", 9037), Tuple.Create("\"", 9049)
            
            #line 176 "..\..\Views\CResource\GetCResourceResources.cshtml"
, Tuple.Create(Tuple.Create("", 9045), Tuple.Create<System.Object, System.Int32>(quantity
            
            #line default
            #line hidden
, 9045), false)
);

WriteLiteral(" />\r\n                                        </td>\r\n\r\n                          " +
"          </tr>\r\n");

            
            #line 180 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                }
                                else
                                {
                                        

            
            #line default
            #line hidden
WriteLiteral("                                    <tr");

WriteLiteral(" data-toggle=\"");

            
            #line 182 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                           Write(dependentResource.SupportedRoleProviders);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" class=\"res-tr\"");

WriteLiteral(">\r\n                                        <td");

WriteLiteral(" style=\"width: 65%\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"checkbox\"");

WriteLiteral(">\r\n                                                <label>\r\n" +
"                                                    <input ");

            
            #line 185 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                          Write(send);

            
            #line default
            #line hidden
WriteLiteral(" id=\"ResourceId");

            
            #line 185 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                      Write(dependentResource.ResourceId);

            
            #line default
            #line hidden
WriteLiteral("\" name=\"ResourceId\" type=\"checkbox\" value=\"");

            
            #line 185 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                                                                                           Write(dependentResource.ResourceId);

            
            #line default
            #line hidden
WriteLiteral("\" onclick=\" ToggleResProp(this); \">\r\n");

WriteLiteral("                                                    ");

            
            #line 187 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                               Write(dependentResource.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                </label>\r\n                   " +
"                         </div>\r\n                                        </td>\r\n\r\n     " +
"                                   <td");

WriteLiteral(" style=\"width: 35%\"");

WriteLiteral(">\r\n");

            
            #line 192 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                            // This is a substring test on ProvisioningTypes,
                                            // whereas the Qty header test uses exact equality with
                                            // "serviceoffering".
                                            if (dependentResource.ProvisioningTypes.Contains("serviceoffering"))
                                            {

            
            #line default
            #line hidden
WriteLiteral("                                                <input");

WriteLiteral(" class=\"form-control-min form-control qty\"");

WriteLiteral(" id=\"Qty\"");

WriteLiteral(" name=\"Qty\"");

WriteAttribute("value", Tuple.Create(" value=\"", 10373), Tuple.Create("\"", 10385)
            
            #line 194 "..\..\Views\CResource\GetCResourceResources.cshtml"
, Tuple.Create(Tuple.Create("", 10381), Tuple.Create<System.Object, System.Int32>(quantity
            
            #line default
            #line hidden
, 10381), false)
);

WriteLiteral(" />\r\n");

            
            #line 195 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                            }

            
            #line default
            #line hidden
WriteLiteral("                                        </td>\r\n\r\n                          " +
"          </tr>\r\n");

            
            #line 199 "..\..\Views\CResource\GetCResourceResources.cshtml"
                                }
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </tbody>\r\n                    </table>\r\n                " +
"</div>\r\n            </div>\r\n");

// Closes the SubResource block opened for this key resource, after the table's wrapping row and
// column.
WriteLiteral("\r\n            </div>\r\n");

            
            #line 204 "..\..\Views\CResource\GetCResourceResources.cshtml"
                }
            }
        }

            
            #line default
            #line hidden
// Trailing line break after all sub-resource blocks have been written.
WriteLiteral("\r\n");

        }
        
    }
}

#pragma warning restore 1591
