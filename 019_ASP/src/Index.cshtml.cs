/*
 * Renders the login page as HTML: an Ajax form that posts to the CheckLogin action of Auth,
 * containing a status area, login name and password inputs with validation messages, a language
 * combobox, a forgot-password link and two submit buttons, followed by an inline script. On the
 * server it sets ViewBag.PageHead and reads ViewBag.SelLang and ViewBag.ErrorStr. In the browser,
 * CheckLoginStatus takes the Ajax reply, shows its ErrorDesc in the LoginStatus div and, when
 * IsSuccess is true, redirects to Home/Index. Form markup must be written between BeginForm and
 * the Dispose in finally so that it lands inside the form element.
 */
namespace ASP {
    using System;
    using System.Web.Mvc.Html;


    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class _Page_Views_Auth_Index_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Auth.AuthModel> {
        /// <summary>
        /// Casts the current application instance to global_asax, so it throws InvalidCastException
        /// if the running application is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Builds the page in document order: WriteLiteral emits raw text, while Write HTML-encodes
        /// any value that is not already an IHtmlString.
        /// </summary>
        public override void Execute() {
            dynamic ad;
            ViewBag.SelLang = ViewBag.SelLang;
            ViewBag.ErrorStr = ViewBag.ErrorStr;
            ViewBag.PageHead = BRARENEX.Web.Common.Localizer.T(Html, "login", "ControlPanelLogin");
            // Selected language as a string, or "" when ViewBag.SelLang is null; it becomes the
            // combobox's SelValue below.
            ad = ((ViewBag.SelLang) == (null)) ? "" : ViewBag.SelLang.ToString();
            WriteLiteral("\r\n");
            // Writes the opening form tag with data-ajax attributes: OnBegin shows the loading
            // indicator and OnComplete calls CheckLoginStatus from the script at the end of the
            // page; the returned MvcForm writes the closing tag when disposed.
            System.Web.Mvc.Html.MvcForm ar = System.Web.Mvc.Ajax.AjaxExtensions.BeginForm(Ajax, "CheckLogin", ((object)("Auth")), new System.Web.Mvc.Ajax.AjaxOptions {
                        HttpMethod = "Post", 
                        OnBegin = "Layout.Loading(true)", 
                        OnComplete = "CheckLoginStatus"
                    }, new {
                        @class = "m-t login-form", 
                        role = "form", 
                        id = "loginform", 
                        name = "loginform"
                    });
            try {
                WriteLiteral("    <div");
                WriteLiteral(" class=\"form-group\"");
                WriteLiteral(" id=\"LoginStatus\"");
                WriteLiteral(">\r\n");
                // The LoginStatus div is written even when there is no error, because
                // CheckLoginStatus replaces its content after each post.
                if ((!string.IsNullOrEmpty(ViewBag.ErrorStr))) {
                    Write(Html.Partial("Status", new BRARENEX.Web.Models.Shared.ErrorMsgModel {
                                IsSuccess = false, 
                                ErrorDesc = ViewBag.ErrorStr
                            }));
                }
                WriteLiteral("\r\n    </div>\r\n");
                WriteLiteral("    <div");
                WriteLiteral(" class=\"clearfix form-group\"");
                WriteLiteral(">\r\n");
                WriteLiteral("        ");
                Write(Html.TextBoxFor(model => model.LoginName, new {
                            @class = "form-control mandatory", 
                            placeholder = BRARENEX.Web.Common.Localizer.T(Html, "login", "LoginName")
                        }));
                WriteLiteral("\r\n");
                WriteLiteral("        ");
                Write(Html.ValidationMessageFor(model => model.LoginName));
                WriteLiteral("\r\n    </div>\r\n");
                WriteLiteral("    <div");
                WriteLiteral(" class=\"clearfix form-group\"");
                WriteLiteral(">\r\n");
                WriteLiteral("        ");
                // Unlike TextBoxFor above, EditorFor treats this anonymous object as additional
                // view data for the editor template, not as HTML attributes.
                Write(Html.EditorFor(model => model.Password, new {
                            @class = "form-control mandatory", 
                            placeholder = BRARENEX.Web.Common.Localizer.T(Html, "login", "Password")
                        }));
                WriteLiteral("\r\n");
                WriteLiteral("        ");
                Write(Html.ValidationMessageFor(model => model.Password));
                WriteLiteral("\r\n    </div>\r\n");
                WriteLiteral("    <div");
                WriteLiteral(" class=\"form-group\"");
                WriteLiteral(">\r\n");
                WriteLiteral("        ");
                // Options come from Auth/GetLanguages; when they have loaded, LanguageLoaded
                // disables every .btnLoginPage button if the selected value is empty.
                Write(Html.Partial("AsyncCombobox", new BRARENEX.Web.Models.Shared.AsyncComboboxModel {
                            Id = "Language", 
                            Name = "Language", 
                            Url = Url.Action("GetLanguages", "Auth"), 
                            SelValue = ad, 
                            OnComplete = "LanguageLoaded();", 
                            OnChange = "ChangeLanguage(this,true)", 
                            CssClass = "form-control selectbox valid hidden-md hidden-lg"
                        }));
                WriteLiteral("\r\n    </div>\r\n");
                WriteLiteral("    <a");
                WriteLiteral(" class=\"pull-right\"");
                // Writes the href attribute with the URL of the ForgotPassword action.
                WriteAttribute("href", Tuple.Create(" href=\"", 1965), Tuple.Create("\"", 2009)
                , Tuple.Create(Tuple.Create("", 1972), Tuple.Create<System.Object, System.Int32>(Url.Action("ForgotPassword", "Auth"), 1972), false)
                );
                WriteLiteral(">\r\n        <small>");
                Write(BRARENEX.Web.Common.Localizer.T(Html, "login", "ForgetPassword"));
                WriteLiteral("</small>\r\n    </a>\r\n");
                // Two submit buttons are written, and the hidden-* classes pick one by screen
                // size; both carry btnLoginPage so that LanguageLoaded can disable them together.
                WriteLiteral("    <button");
                WriteLiteral(" type=\"submit\"");
                WriteLiteral(" class=\"btn btn-primary full-width m-b hidden-md hidden-lg btnLoginPage\"");
                WriteLiteral(" id=\"btnLogin\"");
                WriteLiteral(">\r\n        <i");
                WriteLiteral(" class=\"fa fa-sign-in\"");
                WriteLiteral("></i>&nbsp;&nbsp;");
                Write(BRARENEX.Web.Common.Localizer.T(Html, "login", "Signin"));
                WriteLiteral("\r\n    </button>\r\n");
                WriteLiteral("    <button");
                WriteLiteral(" type=\"submit\"");
                WriteLiteral(" class=\"btn btn-white hidden-sm hidden-xs btnLoginPage\"");
                WriteLiteral(" id=\"btnLogin\"");
                WriteLiteral(">\r\n        <i");
                WriteLiteral(" class=\"fa fa-sign-in fa-2x\"");
                WriteLiteral("></i><span>&nbsp;&nbsp;");
                Write(BRARENEX.Web.Common.Localizer.T(Html, "login", "Signin"));
                WriteLiteral("</span>\r\n    </button>\r\n");
            }
            finally {
                // Runs even if rendering throws, so the form tag is always closed.
                if ((ar != null)) {
                    ar.Dispose();
                }
            }
            WriteLiteral("\r\n<script");
            WriteLiteral(" language=\"javascript\"");
            WriteLiteral(" type=\"text/javascript\"");
            // CheckLoginStatus reads status and responseText from its first argument; a non-200
            // status or an empty body only hides the loading indicator. For example, a reply of
            // {"IsSuccess":true,"ErrorDesc":"ok"} shows "ok" and then navigates to Home/Index.
            WriteLiteral(">\r\n\r\n    function CheckLoginStatus(data, status, xhr) {\r\n\r\n        if (data.status == 200 && data.responseText && data.responseText != \"\") {\r\n\r\n            var json = JSON.parse(data.responseText);\r\n            $(\"#LoginStatus\").html(json.ErrorDesc);\r\n            Layout.Loading(false);\r\n            if (json.IsSuccess == true) {\r\n\r\n                var link = \"");
            // The Home/Index URL is HTML-encoded and placed inside the JavaScript string literal.
            Write(Url.Action("Index", "Home"));
            // Parses the form again so the unobtrusive validation rules apply to its inputs before
            // the Ajax submit.
            WriteLiteral("\";\r\n                window.location.href = link;\r\n            }\r\n        } else {\r\n            Layout.Loading(false);\r\n        }\r\n    }\r\n\r\n    $.validator.unobtrusive.parse('#loginform');\r\n\r\n    function LanguageLoaded() {\r\n        if ($(\"#loginform #Language\").val() == \"\") {\r\n            $('.btnLoginPage').prop('disabled', 'disabled');\r\n        }\r\n    };\r\n</script>\r\n");
        }
    }
}
#pragma warning restore 1591
