#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Web.Routing;
    using System.Web;
    using System.Web.Http;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Security;
    using System.Web.UI;
    
    #line 3 "..\..\Views\MessageCenter\ReceivedMessages.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    using BRARENEX.Web.Models;
    using BRARENEX.Web.Models.Shared;
    
    #line 2 "..\..\Views\MessageCenter\ReceivedMessages.cshtml"
    using System.Security.Principal;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\MessageCenter\ReceivedMessages.cshtml"
    
    #line default
    #line hidden
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.WebPages.Razor", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/MessageCenter/ReceivedMessages.cshtml")]
    public class _Page_Views_MessageCenter_ReceivedMessages_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel>
    {
        public _Page_Views_MessageCenter_ReceivedMessages_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
Model.Title = Localizer.T(Html, "received-messages", "TH-ReceivedMessages");
Model.BredCrums = new List<string>{Localizer.T(Html, "received-messages", "Quick-Link1-list-receivedmessages"), Localizer.T(Html, "received-messages", "Quick-Link2-list-receivedmessages")};
Model.Buttons = null;

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n\r\n\r\n<div");

WriteLiteral(" id=\"ReceivedMessagesGridContainer\"");

WriteLiteral(" class=\"GridContainer\"");

WriteLiteral(">\r\n");

            
            #line 16 "..\..\Views\MessageCenter\ReceivedMessages.cshtml"
Html.RenderAction("ListReceivedMessages", "MessageCenter");

            
            #line default
            #line hidden
WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    MessageCenter.BindMessageCenterGrid($(\"#ReceivedMessagesG" +
"ridContainer\"))\r\n    //Gateway.BindGatewayGrid($(\"#ReceivedMessagesGridContaine" +
"r\"));\r\n</script>\r\n");

        }
    }
}
#pragma warning restore 1591
