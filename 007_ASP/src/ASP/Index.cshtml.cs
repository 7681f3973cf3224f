/*
 * Builds the purchased-plans list page. It first sets a localized title and two breadcrumb entries
 * on the model. It then registers two named sections: a subscribe button that calls
 * SoldPlan.PurchasePlan(), and a plan-name search box. Next it writes a grid container and fills
 * it with the output of the PurchasedPlan controller's ListPurchasedPlans action. Last, it emits
 * an inline script that binds that container as the grid.
 */
namespace ASP
{
    using System;
    using System.IO;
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
    using BRARENEX.Web.Common;
	
    public class _Page_Views_PurchasedPlan_Index_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel>
    {
        public _Page_Views_PurchasedPlan_Index_cshtml()
        {
        }
        /// <summary>
        /// Casts the running application object to global_asax, so an application of any other type
        /// makes this getter throw InvalidCastException.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
            
            #line 2 "..\..\..\..\Views\PurchasedPlan\Index.cshtml"
  
    // Title and breadcrumbs are stored on the model before any markup is written, so whatever
    // renders afterwards already sees them.
    Model.Title = Localizer.T(Html,"purchased-plans","ListPurchasedPlans");
    Model.BredCrums = new List<string>()
        {
            Localizer.T(Html,"purchased-plans","ManageHostingPlans"),
            Localizer.T(Html,"purchased-plans","PurchasedPlans")
        };

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");


 // The lambda is only registered here; its markup is written when the layout renders the
 // "ListButtons" section, not at this point in the page.
 DefineSection("ListButtons", () => {

WriteLiteral("\r\n    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs\"");

// string.Format receives an empty argument array and a format string with no placeholders, so the
// onclick value is exactly SoldPlan.PurchasePlan();.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 458), Tuple.Create("\"", 510)
, Tuple.Create(Tuple.Create("", 468), Tuple.Create<System.Object, System.Int32>(string.Format("SoldPlan.PurchasePlan();",new object[]{}), 468), false)
);

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;"
            );

            
            #line 11 "..\..\..\..\Views\PurchasedPlan\Index.cshtml"
                                                                        Write(Localizer.T(Html,"purchased-plans","subscribeplan"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n");

});

WriteLiteral("\r\n");


 // The box starts empty and uses PlanName as both its id and name, so scripts and forms can find
 // it under either.
 DefineSection("SimpleSearchSection", () => {

WriteLiteral("\r\n    <input");

WriteLiteral(" class=\"form-control searchText\"");

WriteLiteral(" type=\"text\"");

WriteAttribute("placeholder", Tuple.Create(" placeholder=\"", 694), Tuple.Create("\"", 757)
, Tuple.Create(Tuple.Create("", 708), Tuple.Create<System.Object, System.Int32>(Localizer.T(Html,"purchased-plans","SearchPlanPurchased")
, 708), false)
);

WriteLiteral(" onfocus=\" Layout.ShowHideAdvSearch(this, 2); \"");

WriteLiteral(" id=\"PlanName\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" name=\"PlanName\"");

WriteLiteral(">\r\n");

});

WriteLiteral("\r\n\r\n\r\n\r\n<div");

WriteLiteral(" id=\"SoldPlanGridContainer\"");

WriteLiteral(" class=\"GridContainer\"");

WriteLiteral(">\r\n");

            
            #line 26 "..\..\..\..\Views\PurchasedPlan\Index.cshtml"
// RenderAction writes the child action's output straight into the response, so the grid markup
// lands inside this div.
Html.RenderAction("ListPurchasedPlans","PurchasedPlan");

            
            #line default
            #line hidden
// The script comes after the container, so the jQuery selector finds an element that already
// exists when the script runs.
WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    SoldPlan.BindSoldPlanGrid($(\"#SoldPlanGridContainer\"));\r\n</s" +
"cript>\r\n");

        }
    }
}
