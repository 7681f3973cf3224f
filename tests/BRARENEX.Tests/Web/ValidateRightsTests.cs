using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's rights check (ValidateRights) asks the back end's permissions route, with an
    /// HttpListener standing in for it at the test configuration's ServiceRootUrl: a permitted
    /// action runs, a refused one signs the user out (Logout) or is answered 403 (Alert).
    /// </summary>
    public class ValidateRightsTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        private static Tuple<ActionResult, string> Check(PermissionActions action, bool permitted)
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                string path = null;
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    path = context.Request.Url.AbsolutePath;
                    var answer = Encoding.UTF8.GetBytes("{\"Permissions\":[{\"PermissionName\":\"Configurations-UpdatePasswordComplexity\",\"IsPermitted\":"
                                                        + (permitted ? "true" : "false") + "}],\"IsSuccess\":true}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                var filterContext = new ActionExecutingContext();
                new ValidateRightsAttribute("Configurations-UpdatePasswordComplexity", action).OnActionExecuting(filterContext);
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
                return Tuple.Create(filterContext.Result, path);
            }
        }

        [Fact]
        public void A_permitted_action_runs()
        {
            var check = Check(PermissionActions.Logout, true);

            Assert.Equal("/permissions/Configurations-UpdatePasswordComplexity", check.Item2);
            Assert.Null(check.Item1);
        }

        [Fact]
        public void A_refused_action_signs_out_or_is_answered_forbidden()
        {
            var logout = Assert.IsType<RedirectToRouteResult>(Check(PermissionActions.Logout, false).Item1);
            Assert.Equal("Auth", logout.RouteValues["controller"]);
            Assert.Equal("Logout", logout.RouteValues["action"]);

            var alert = Assert.IsType<HttpStatusCodeResult>(Check(PermissionActions.Alert, false).Item1);
            Assert.Equal(403, alert.StatusCode);
        }
    }
}
