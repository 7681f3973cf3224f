using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.User;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The users client (built on BRARENEX.Common.HttpRequest.HttpClient&lt;T&gt;) against an
    /// HttpListener standing in for the back end at the test configuration's ServiceRootUrl: a new
    /// user must be posted to the back end's users route (UsersController, prefix "panel-users")
    /// and the saved user read back.
    /// </summary>
    public class UsersServiceClientTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void AddUser_PostsTheUserToThePanelUsersRouteAndReadsTheSavedUser()
        {
            string method = null, path = null, body = null;
            UserModel result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    method = context.Request.HttpMethod;
                    path = context.Request.Url.PathAndQuery;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }

                    var answer = Encoding.UTF8.GetBytes("{\"Id\":57,\"UserName\":\"ann@example.com\",\"OwnerId\":1,\"IsSuccess\":true}");
                    context.Response.ContentType = "application/json";
                    context.Response.StatusCode = 201;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                result = new UsersServiceClient().AddUser(new UserModel { UserName = "ann@example.com", EmailAddress = "ann@example.com", Password = "Secret#1", OwnerId = 1 }, "panel");
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
            }

            Assert.Equal("POST", method);
            Assert.Equal("/panel-users?url=panel", path);
            var sent = JObject.Parse(body);
            Assert.Equal("ann@example.com", (string)sent["UserName"]);
            Assert.Equal("Secret#1", (string)sent["Password"]);
            Assert.Equal(1, (int)sent["OwnerId"]);

            Assert.Equal(57, result.Id);
            Assert.Equal("ann@example.com", result.UserName);
            Assert.True(result.IsSuccess);
        }

        [Fact]
        public void GetUserIdByName_AnswersTheIdOfTheUserTheBackEndFinds()
        {
            string path = null;
            int userId;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    path = context.Request.Url.PathAndQuery;
                    var answer = Encoding.UTF8.GetBytes("{\"Users\":[{\"UserId\":2,\"UserName\":\"carol\",\"OwnerId\":1}],\"TotalRecords\":1}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                userId = new UsersServiceClient().GetUserIdByName("carol", 1);
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
            }

            Assert.Equal("/panel-users?userName=carol&ExactNameMatch=true&OwnerId=1", path);
            Assert.Equal(2, userId);
        }

        [Fact]
        public void GetUserIdByName_AnEmptyNameIsNoUserAndAsksNothing()
        {
            int userId;
            bool asked;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    var answer = Encoding.UTF8.GetBytes("{\"Users\":[{\"UserId\":2,\"UserName\":\"carol\",\"OwnerId\":1}],\"TotalRecords\":1}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                userId = new UsersServiceClient().GetUserIdByName(" ", 1);
                asked = server.Wait(TimeSpan.FromSeconds(1));
            }

            Assert.False(asked, "the back end was asked for an empty name");
            Assert.Equal(0, userId);
        }
    }
}
