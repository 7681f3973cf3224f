#pragma warning disable 1591

namespace ASP
{
    #line hidden

    using System;
    using System.Dynamic;
    using System.IO.Compression;
    using System.Net.Mail;
    using System.Security.Principal;
    using System.Web;
    using System.Web.DynamicData;
    using System.Web.Helpers;
    using System.Web.Hosting;
    using System.Web.Http;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Profile;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.WebPages.Html;
    using System.Web.WebPages;
    using BRARENEX.Web;
    
    #line 1 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
    
    #line default
    #line hidden
    
    #line 2 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
    
    #line default
    #line hidden
    
    #line 6 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
    
    #line default
    #line hidden
    
    #line 7 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
    
    #line default
    #line hidden
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class _Page_Views_AmazonVm_AddKeyValuePair_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Page_Views_AmazonVm_AddKeyValuePair_cshtml()
        {
        }
        /// <summary>
        /// The cast fails if the running application instance is not global_asax.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Output order follows the template: a line break, the form, then the script block. The
        /// options object must be built before BeginForm, which reads it.
        /// </summary>
        public override void Execute()
        {
            
            #line 1 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
            
            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 9 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
     
        // The script strings run in the browser as JavaScript, so Layout.Loading must exist on
        // the host page; the indicator is turned on before the post and off on completion whether
        // it succeeds or fails, and the answer is shown by keyValuePairCreated below.
        var ajaxSubmitOpts = new AjaxOptions()
        {
            HttpMethod = "Post",
            InsertionMode = InsertionMode.Replace,
            OnBegin = "Layout.Loading(true);",
            OnComplete = "Layout.Loading(false);",
            OnSuccess = "keyValuePairCreated(data);"
        };
    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");


            
            #line 25 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
 // The using block writes the opening form tag now and the closing tag when disposed, so anything
 // rendered inside the braces lands inside the form: the pair's name and the OS template (of the
 // host page's ViewBag.OsTemplates) that CreateAmazonKeyValuePair binds.
 using (Ajax.BeginForm("CreateAmazonKeyValuePair", "AmazonVm", ajaxSubmitOpts, new { id = "CreateKeyValuePair", name = "CreateKeyValuePair", @class = "form-horizontal" }))
{
    
            
            #line default
            #line hidden
            
            #line 26 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
WriteLiteral("<div class=\"form-group\"><label class=\"col-sm-3 control-label\" for=\"pairName\">Key pair name</label><div class=\"col-sm-6\">");
Write(Html.TextBox("pairName", null, new { @class = "form-control" }));
WriteLiteral("</div></div>\r\n<div class=\"form-group\"><label class=\"col-sm-3 control-label\" for=\"osTemplateId\">OS template</label><div class=\"col-sm-6\">");
Write(Html.DropDownList("osTemplateId", ViewBag.OsTemplates as SelectList, new { @class = "form-control" }));
WriteLiteral("</div></div>\r\n<div class=\"form-group\"><div class=\"col-sm-offset-3 col-sm-6\"><button type=\"submit\" class=\"btn btn-default\">Create key pair</button> <span id=\"KeyValuePairResult\"></span></div></div>\r\n");

    
            
            #line default
            #line hidden
            
            #line 27 "..\..\Areas\Admin\Views\AmazonVm\_AddKeyValuePair.cshtml"
     
}

    
            
            #line default
            #line hidden
// The script shows the answer: a link to the new pair's PEM file, or the reason it was refused.
WriteLiteral("<script>\r\nfunction keyValuePairCreated(data) {\r\n    var result = document.getElementById('KeyValuePairResult');\r\n    if (data && data.IsSuccess)\r\n        result.innerHTML = 'Key pair made: <a href=\"");
Write(Url.Action("DownloadFile", "AmazonVm"));
WriteLiteral("?pairName=' + encodeURIComponent(data.KeyValuePairName) + '\">download its PEM file</a> (keep it: the password page asks for it)';\r\n    else\r\n        result.textContent = (data && data.ErrorDesc) || 'The key pair was not made.';\r\n}\r\n</script>");


        }
    }
}
#pragma warning restore 1591
