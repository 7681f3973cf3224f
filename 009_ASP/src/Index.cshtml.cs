/*
 * Renders the domain TLD management page. It first fills the shared TemplateModel with a localized
 * title and a breadcrumb trail, then reads a registrant id from ViewBag. It defines a
 * "ListButtons" section holding an add button whose click handler depends on that id. Finally it
 * writes a grid container, fills it by running the ListDomainTLDs child action with the same id,
 * and emits a script that hands the container to DomainTLD.BindDomainTLDGrid.
 */
namespace ASP {
    /// <summary>
    /// Strongly typed view page whose Model is the shared TemplateModel, so the page can set title
    /// and breadcrumbs for whatever renders around it.
    /// </summary>
    public class _Page_Views_DomainTLD_Index_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel> {
        public _Page_Views_DomainTLD_Index_cshtml() {
        }
        protected global_asax ApplicationInstance {
            get {
                // Casts through object to global_asax; if the running application instance is of
                // another type, the cast throws InvalidCastException.
                return (global_asax)(object)((System.Web.WebPages.WebPageExecutingBase)this).Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// Writes the page body strictly in order: model setup, section definition, grid container
        /// markup, child action output, then the binding script.
        /// </summary>
        public override void Execute() {
            // Assigns to Model before any output, so the view needs a non-null TemplateModel or
            // this line throws NullReferenceException.
            base.Model.Title = BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "domain-tlds", "ManageDomainTLDs");

            // Three breadcrumb entries: the first and last are plain localized text, while the
            // middle one is an anchor to DomainRegistrant/index wrapped around localized text.
            base.Model.BredCrums = new System.Collections.Generic.List<string>
            {
                BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "domain-tlds", "DomainRegistrantsConf"),
                "<a href=\"" + base.Url.Action("index", "DomainRegistrant") + "\" class=\"right-pan font\">" + BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "domain-tlds", "DomainRegistrar") + "</a>",
                BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "domain-tlds", "DomainTLDs")
            };
            // ViewBag is dynamic, so RegistrantId must hold a value convertible to int; a missing
            // (null) value fails the conversion at runtime.
            int registrantId = base.ViewBag.RegistrantId;
            ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("\r\n");

            // The lambda captures registrantId and runs only when the section is rendered, writing
            // the add button at that point.
            base.DefineSection("ListButtons", new System.Web.WebPages.SectionWriter(() => {
                ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("\r\n");

                // A positive id ties the new TLD to that registrant, while zero or a negative id
                // falls back to the plain add. For example, id 7 renders
                // onclick="DomainTLD.AddRegistrantTLD(this,7);", while id 0 renders
                // onclick="DomainTLD.AddTLD(this);".
                if (registrantId > 0)
                {

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("        <button");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral(" type=\"button\"");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral(" class=\"btn btn-primary btn-xs\"");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteAttribute("onclick", (System.Web.WebPages.Instrumentation.PositionTagged<string>)System.Tuple.Create<string, int>(" onclick=\"", 716), (System.Web.WebPages.Instrumentation.PositionTagged<string>)System.Tuple.Create<string, int>("\"", 773), new System.Web.WebPages.AttributeValue[] {
                            (System.Web.WebPages.AttributeValue)System.Tuple.Create<System.Tuple<string, int>, System.Tuple<string, int>, bool>(System.Tuple.Create<string, int>("", 726), System.Tuple.Create<string, int>("DomainTLD.AddRegistrantTLD(this,", 726), true), 
                            (System.Web.WebPages.AttributeValue)System.Tuple.Create<System.Tuple<string, int>, System.Tuple<object, int>, bool>(System.Tuple.Create<string, int>("", 758), System.Tuple.Create<object, int>(registrantId
                            , 758), false), (System.Web.WebPages.AttributeValue)System.Tuple.Create<System.Tuple<string, int>, System.Tuple<string, int>, bool>(System.Tuple.Create<string, int>("", 771), System.Tuple.Create<string, int>(");", 771), true)
                        });

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("><i");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral(" class=\"fa fa-plus\"");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("></i>&nbsp;&nbsp;");

                    ((System.Web.WebPages.WebPageExecutingBase)this).Write(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "domain-tlds", "AddTLD"));

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("</button>\r\n");

                }
                else
                {

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("        <button");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral(" type=\"button\"");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral(" class=\"btn btn-primary btn-xs\"");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral(" onclick=\"DomainTLD.AddTLD(this);\"");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("><i");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral(" class=\"fa fa-plus\"");

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("></i>&nbsp;&nbsp;");

                    ((System.Web.WebPages.WebPageExecutingBase)this).Write(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "domain-tlds", "AddTLD"));

                    ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("</button>\r\n");
                
                }

                
            }));
            ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("<div");
            ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral(" id=\"DomainTLDGridContainer\"");
            ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral(" class=\"GridContainer\"");
            ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral(">\r\n");

            // Writes the child action's output directly inside the DomainTLDGridContainer div,
            // passing the same registrantId as a route value; the script after it finds the grid
            // by that div id, so the two ids must stay equal.
            System.Web.Mvc.Html.ChildActionExtensions.RenderAction((System.Web.Mvc.HtmlHelper)(Html), "ListDomainTLDs", "DomainTLD", new { registrantId = registrantId });

            ((System.Web.WebPages.WebPageExecutingBase)this).WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    DomainTLD.BindDomainTLDGrid($(\"#DomainTLDGridContainer\"));\r\n</script>\r\n");
        }
    }
}
#pragma warning restore 1591
