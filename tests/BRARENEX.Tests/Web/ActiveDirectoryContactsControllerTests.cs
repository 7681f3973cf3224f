using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ActiveDirectory;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Active Directory contacts through ActiveDirectoryContactsServiceClient to a
    /// listener standing in for the back end's active-directory routes: an organization's contacts
    /// are listed, a new contact is posted and the back end's refusal shows on the form.
    /// </summary>
    public class ActiveDirectoryContactsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_contacts_are_listed_a_contact_is_added_and_a_refusal_shows_on_the_form()
        {
            var requests = new List<string>();
            ActionResult listed, added, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"ActiveDirectoryObjects\":[{\"ActiveDirectoryObjectId\":7,\"DisplayName\":\"Jo Smith\",\"SystemName\":\"jsmith\"}],\"TotalRecords\":1,\"IsSuccess\":true}"),
                    new KeyValuePair<int, string>(201, "{\"ActiveDirectoryObjectId\":8,\"DisplayName\":\"Ann Lee\",\"OrganizationName\":\"contoso\",\"IsSuccess\":true}"),
                    new KeyValuePair<int, string>(409, "{\"IsSuccess\":false,\"ErrorCode\":\"User with same name already exists\"}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery.Split('?')[0] + " " + reader.ReadToEnd().Contains("\"DisplayName\":\"Ann Lee\""));
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                listed = new ActiveDirectoryContactsController().ListActiveDirectoryContacts(new ActiveDirectoryObjectSearchModel { OrganizationId = 3 });
                added = new ActiveDirectoryContactsController().AddActiveDirectoryContact(new ActiveDirectoryContactModel { OrganizationId = 3, DisplayName = "Ann Lee" });
                refused = new ActiveDirectoryContactsController().AddActiveDirectoryContact(new ActiveDirectoryContactModel { OrganizationId = 3, DisplayName = "Ann Lee" });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /active-directory/contacts False", "POST /active-directory/contacts True", "POST /active-directory/contacts True" }, requests);
            var contacts = (ActiveDirectoryContactListModel)Assert.IsType<PartialViewResult>(listed).Model;
            Assert.Equal("Jo Smith", Assert.Single(contacts.ActiveDirectoryObjects).DisplayName);
            var redirect = Assert.IsType<RedirectToRouteResult>(added);
            Assert.Equal("Index", redirect.RouteValues["action"]);
            Assert.Equal("contoso", redirect.RouteValues["organizationName"]);
            var form = Assert.IsType<ViewResult>(refused);
            Assert.Equal("User with same name already exists", Assert.Single(form.ViewData.ModelState[string.Empty].Errors).ErrorMessage);
        }
    }
}
