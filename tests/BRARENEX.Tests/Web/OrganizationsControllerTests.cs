using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.BackgroundTask;
using BRARENEX.Web.Models.DataTables;
using BRARENEX.Web.Models.Organizations;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Exchange organizations through OrganizationsController and OrganizationServiceClient to
    /// a listener standing in for the back end's organizations routes: listed, imported on the connector
    /// chosen (a refusal kept as its reason for the page), deleted, synced; a refused token lists nothing.
    /// </summary>
    public class OrganizationsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Organizations_are_listed_imported_on_the_connector_chosen_and_deleted()
        {
            var answers = new[]
            {
                new KeyValuePair<int, string>(200, "{\"Organizations\":[{\"OrganizationId\":5,\"SystemName\":\"contoso\",\"OWAAccess\":\"Yes\"}],\"TotalRecords\":1}"),
                new KeyValuePair<int, string>(400, "{\"Errors\":[\"The SystemName field is required.\"]}"),
                new KeyValuePair<int, string>(201, "{\"OrganizationId\":6,\"IsSuccess\":true}"),
                new KeyValuePair<int, string>(200, "{\"IsSuccess\":true}"),
                new KeyValuePair<int, string>(404, "\"Organization not found\"")
            };
            var refusedForm = new NameValueCollection { { "exchange", "4" }, { "JsonService", "manual" }, { "manualservice", "7" } };
            var form = new NameValueCollection { { "exchange", "3" }, { "JsonService", "manual" }, { "manualservice", "7" } };
            Context refusedContext = new Context(refusedForm), context = new Context(form);
            ActionResult listed = null, refusedDelete = null;
            var requests = Serve(answers, () =>
            {
                listed = Controller(new Context(new NameValueCollection())).ListOrganizations(new OrganizationSearchModel { CurrentPage = 1, PageSize = 10 });
                Controller(refusedContext).ImportOrganization(new ImportOrganizationModel { MailDomainName = "fabrikam.example" });
                Controller(context).ImportOrganization(new ImportOrganizationModel { SystemName = "fabrikam", MailDomainName = "fabrikam.example" });
                Controller(context).DeleteOrganization(5);
                refusedDelete = Controller(context).DeleteOrganization(9);
            });

            // made on this panel's Exchange (exchange 3), imported from the customer's own (4); a refused delete says so
            Assert.False(((BRARENEX.Web.Models.Shared.StatusModel)Assert.IsType<JsonResult>(refusedDelete).Data).IsSuccess);
            Assert.Equal(new[] { "GET /organizations/exchange", "POST /organizations/import", "POST /organizations/exchange", "DELETE /organizations/5/exchange", "DELETE /organizations/9/exchange" }, requests.ConvertAll(r => r.Split('|')[0]));
            var page = (DataTableBinder<OrganizationModel>)Assert.IsType<PartialViewResult>(listed).Model;
            Assert.Equal("ListDataTable", ((PartialViewResult)listed).ViewName);
            Assert.Equal("contoso", Assert.Single(page.Data).SystemName);
            Assert.Equal(1, page.TotalRows);
            // the connector chosen is the Exchange role the organization is imported from
            Assert.Contains("\"ServerRoleId\":7", requests[2]);
            Assert.Equal("The SystemName field is required.", refusedContext.Session["_IsTaskScheduledRunning"]);
            Assert.Equal(ReadOperationStatus.Imported, context.Session["_operationStatus"]);
            Assert.Null(context.Session["_IsTaskScheduledRunning"]);
        }

        [Fact]
        public void A_sync_keeps_the_back_ends_message_and_a_refused_token_lists_nothing()
        {
            var context = new Context(new NameValueCollection());
            ActionResult listed = null;
            var requests = Serve(new[]
            {
                new KeyValuePair<int, string>(200, "{\"IsSuccess\":true,\"Message\":\"Sync started\"}"),
                new KeyValuePair<int, string>(401, "{\"Message\":\"Authorization has been denied for this request.\"}")
            }, () =>
            {
                Controller(context).TriggerSync(5);
                listed = Controller(context).ListOrganizations(new OrganizationSearchModel());
            });

            Assert.Equal(new[] { "PUT /organizations/5/trigger-sync", "GET /organizations/exchange" }, requests.ConvertAll(r => r.Split('|')[0]));
            Assert.Equal("Sync started", context.Session["_IsTaskScheduledRunning"]);
            Assert.Equal(ReadOperationStatus.BackGroundMsg, context.Session["_operationStatus"]);
            Assert.Null(Assert.IsType<PartialViewResult>(listed).Model);
        }

        [Fact]
        public void The_users_of_an_organizations_directory_reach_their_page_as_its_model()
        {
            ActionResult users = null;
            Serve(new[]
            {
                new KeyValuePair<int, string>(200, "{\"Users\":[{\"UserPrincipalName\":\"ann@contoso.example\"}]}"),
                new KeyValuePair<int, string>(200, "{\"Organizations\":[{\"OrganizationId\":5,\"SystemName\":\"contoso\"}]}")
            }, () => users = Controller(new Context(new NameValueCollection())).GetADUsers(2, 5, "contoso"));

            var page = Assert.IsType<PartialViewResult>(users);
            Assert.Empty(page.ViewName);
            Assert.Contains("ann@contoso.example", (string)page.Model);
        }

        /// <summary>
        /// Answers the calls made by act in turn; each request as "METHOD path|body".
        /// </summary>
        private static List<string> Serve(KeyValuePair<int, string>[] answers, System.Action act)
        {
            var requests = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    foreach (var answer in answers)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + "|" + new StreamReader(context.Request.InputStream).ReadToEnd());
                        var text = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(text, 0, text.Length);
                        context.Response.Close();
                    }
                });
                act();
                Assert.True(server.Wait(10000));
            }
            return requests;
        }

        private static OrganizationsController Controller(Context context)
        {
            var controller = new OrganizationsController();
            controller.ControllerContext = new ControllerContext(context, new RouteData(), controller);
            return controller;
        }

        /// <summary>
        /// A request of a signed-in user: its form and its session.
        /// </summary>
        private class Context : HttpContextBase
        {
            private readonly Request _request;
            private readonly SessionState _session = new SessionState();

            public Context(NameValueCollection form)
            {
                _request = new Request(form);
            }

            public override HttpRequestBase Request => _request;

            public override HttpSessionStateBase Session => _session;
        }

        private class Request : HttpRequestBase
        {
            private readonly NameValueCollection _params;

            public Request(NameValueCollection form)
            {
                _params = form;
            }

            public override NameValueCollection Params => _params;
        }

        private class SessionState : HttpSessionStateBase
        {
            private readonly Dictionary<string, object> _items = new Dictionary<string, object>();

            public override object this[string name]
            {
                get { object value; return _items.TryGetValue(name, out value) ? value : null; }
                set { _items[name] = value; }
            }
        }
    }
}
