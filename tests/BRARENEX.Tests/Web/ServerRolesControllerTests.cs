using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's saving of a role's settings through ServersServiceClient to a listener standing in for the
    /// back end: the role is read and posted back through its route with the settings in it.
    /// </summary>
    public class ServerRolesControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_dns_virtualization_web_office_365_or_exchange_role_s_settings_are_posted_back_into_the_role_through_the_role_route()
        {
            var requests = new List<string>();
            ActionResult saved;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < 21; i++)
                    {
                        var context = listener.GetContext();
                        string input;
                        using (var reader = new StreamReader(context.Request.InputStream))
                            input = reader.ReadToEnd();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + (input.Length > 0 ? " " + JObject.Parse(input).SelectTokens("$..['NameServer1','ServerApiUrl','Webspace','CSPUserName','RootOu']").FirstOrDefault() : ""));
                        var body = Encoding.UTF8.GetBytes("{\"ServerId\":5,\"RoleId\":3,\"RoleType\":\"DNS\",\"SystemName\":\"ns-a\",\"Result\":\"Success\"}");
                        context.Response.StatusCode = 200;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                saved = new ServerRolesController().SaveDnsSettings(new DnsServerRole { ServerId = 5, RoleId = 3, NameServer1 = "ns1.example.net", Ttl = 3600 });
                // the form draws no password confirmation; its provider list offers the type the back end serves
                var vm = new ServerRolesController();
                vm.ModelState.AddModelError("ConfirmPassword", "JS4");
                vm.SaveVirtualizationSettings(new VirtualizationServerRole { ServerId = 5, RoleId = 3, ServerApiUrl = "https://hv1:5986" });
                Assert.Equal("hyperv", ((VirtualizationServerRole)((PartialViewResult)vm.GetVirtualizationServerRoleSettings(5, 3, "windows")).Model).VirtualizationServerTypes.Single().Value);
                var refused = new ServerRolesController();
                refused.ModelState.SetModelValue("Webspace", new ValueProviderResult("", "", null));
                refused.ModelState.AddModelError("Webspace", "JS9");
                Assert.Equal(false, ((RedirectToRouteResult)refused.SaveWebSettings(new WebServerRole { ServerId = 5, RoleId = 3 })).RouteValues["success"]);
                // a virtualization field refused answers its message, not the server's unavailability
                var vmRefused = new ServerRolesController();
                vmRefused.ModelState.SetModelValue("AlternateDns", new ValueProviderResult("10.0.0.53", "10.0.0.53", null));
                vmRefused.ModelState.AddModelError("AlternateDns", "The alternate DNS server must differ from the preferred one.");
                Assert.Equal("The alternate DNS server must differ from the preferred one.", ((RedirectToRouteResult)vmRefused.SaveVirtualizationSettings(new VirtualizationServerRole { ServerId = 5, RoleId = 3 })).RouteValues["errorCode"]);
                // a Windows server's form posts no configuration file (a Linux field)
                var web = new ServerRolesController();
                web.ModelState.AddModelError("ConfFilePath", "JS11");
                Assert.Equal(true, ((RedirectToRouteResult)web.SaveWebSettings(new WebServerRole { ServerId = 5, RoleId = 3, Webspace = "/srv/web" })).RouteValues["success"]);
                new ServerRolesController().SaveOffice365Settings(new Office365ServerRole { ServerId = 5, RoleId = 3, CSPUserName = "partner@csp.example" });
                new ServerRolesController().SaveExchangeSettings(new ExchangeServerRole { ServerId = 5, RoleId = 3, ServerType = "Exchange2010", ClientAccessServer = "cas1", RootOu = "OU=Hosting" });
                // a SharePoint web front end's settings are saved without a farm's domain user
                Assert.Equal(true, ((RedirectToRouteResult)new ServerRolesController().SaveSharepointSettings(new SharePointServerRole { ServerId = 5, RoleId = 3, ServerType = "MicrosoftWebFront", RootOu = "OU=Sites" })).RouteValues["success"]);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /servers/5/roles/3", "GET /servers/5/roles/3", "POST /servers/5/roles/3 ns1.example.net", "GET /servers/5/roles/3", "POST /servers/5/roles/3 https://hv1:5986", "GET /servers/5/roles/3",
                "GET /servers/5", "GET /servers/5", "GET /servers/5/roles/3", "POST /servers/5/roles/3 /srv/web", "GET /servers/5/roles/3", "POST /servers/5/roles/3 /srv/web",
                "POST /servers/5/scripts ", "GET /servers/5/roles/3", "POST /servers/5/roles/3 partner@csp.example",
                "POST /servers/5/scripts ", "GET /servers/5/roles/3", "POST /servers/5/roles/3 OU=Hosting",
                "POST /servers/5/scripts ", "GET /servers/5/roles/3", "POST /servers/5/roles/3 OU=Sites" }, requests);
            var result = Assert.IsType<RedirectToRouteResult>(saved);
            Assert.Equal("RenderResultMessage", result.RouteValues["action"]);
            Assert.Equal(true, result.RouteValues["success"]);
        }

        [Fact]
        public void A_role_s_settings_the_back_end_refuses_are_answered_with_its_reason()
        {
            RedirectToRouteResult refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < 3; i++)
                    {
                        var context = listener.GetContext();
                        // the script runs, the role is read; its settings posted back are refused
                        var post = context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath.EndsWith("/roles/3");
                        var body = Encoding.UTF8.GetBytes(post ? "{\"Errors\":[\"The Region field is required.\"]}" : "{\"ServerId\":5,\"RoleId\":3,\"Result\":\"Success\"}");
                        context.Response.StatusCode = post ? 400 : 200;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                refused = (RedirectToRouteResult)new ServerRolesController().SaveOffice365Settings(new Office365ServerRole { ServerId = 5, RoleId = 3, CSPUserName = "partner@csp.example" });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(false, refused.RouteValues["success"]);
            Assert.Equal("The Region field is required.", refused.RouteValues["errorCode"]);
        }
    }
}
