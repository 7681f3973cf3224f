using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Common.Factories;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.WsClients;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Exchange;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's mail contacts of an Exchange organization through ExchangeMailContactServiceClient
    /// (made as the controller makes it) to a listener standing in for the back end's
    /// exchange/mail-contacts routes: the list asked for the organization, a contact without an
    /// address refused, one added, disabled (the whole contact sent back) and deleted.
    /// </summary>
    public class ExchangeMailContactControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Mail_contacts_are_listed_a_contact_without_an_address_refused_one_added_disabled_and_deleted()
        {
            var requests = new List<string>();
            PartialViewResult list;
            JsonResult disabled, deleted;
            ExchangeMailContactModel refused, added, again;
            {
                const string contact = "{\"ExchangeMailContactId\":5,\"OrganizationId\":3,\"ContactName\":\"jdoe\",\"FirstName\":\"John\",\"LastName\":\"Doe\",\"ExternalEmailAddress\":\"john@example.org\",\"IsDisabled\":false}";
                using (var listener = new HttpListener())
                {
                    listener.Prefixes.Add(BackEnd);
                    listener.Start();
                    var answers = new Queue<KeyValuePair<int, string>>(new[]
                    {
                        new KeyValuePair<int, string>(200, "{\"ContactsList\":[" + contact + "],\"TotalRecords\":1}"),
                        new KeyValuePair<int, string>(400, "{\"Errors\":[\"The ExternalEmailAddress field is required.\"]}"),
                        new KeyValuePair<int, string>(201, contact),
                        new KeyValuePair<int, string>(200, contact),
                        new KeyValuePair<int, string>(200, "{\"IsSuccess\":true}"),
                        new KeyValuePair<int, string>(200, "{\"Code\":\"200\"}"),
                        new KeyValuePair<int, string>(412, "\"The organization has a mail contact of this address already.\"")
                    });
                    var server = Task.Run(() =>
                    {
                        while (answers.Count > 0)
                        {
                            var listened = listener.GetContext();
                            using (var reader = new StreamReader(listened.Request.InputStream))
                            {
                                requests.Add((listened.Request.HttpMethod + " " + listened.Request.Url.PathAndQuery + " " + reader.ReadToEnd()).Trim());
                            }
                            var answer = answers.Dequeue();
                            var body = Encoding.UTF8.GetBytes(answer.Value);
                            listened.Response.StatusCode = answer.Key;
                            listened.Response.ContentType = "application/json";
                            listened.Response.OutputStream.Write(body, 0, body.Length);
                            listened.Response.Close();
                        }
                    });

                    list = new ExchangeMailContactController().ListMailContacts(new ExchangeMailContactSearchModel { OrganizationId = 3 });
                    var client = ServiceClientFactory.CreateClient<ExchangeMailContactServiceClient>(WsConfigHelper.MailboxPath);
                    refused = client.AddExchangeMailContact(new ExchangeMailContactModel { OrganizationId = 3, ContactName = "jdoe", FirstName = "John", LastName = "Doe" });
                    added = client.AddExchangeMailContact(new ExchangeMailContactModel { OrganizationId = 3, ContactName = "jdoe", FirstName = "John", LastName = "Doe", ExternalEmailAddress = "john@example.org" });
                    disabled = (JsonResult)new ExchangeMailContactController().EnDisableMailContact(5, true);
                    deleted = (JsonResult)new ExchangeMailContactController().DeleteMailContact(5);
                    // a refusal answered as a plain message (an address in use)
                    again = client.AddExchangeMailContact(new ExchangeMailContactModel { OrganizationId = 3, ContactName = "jdoe", ExternalEmailAddress = "john@example.org" });
                    Assert.True(server.Wait(10000));
                }
            }

            Assert.StartsWith("GET /exchange/mail-contacts?OrganizationId=3&", requests[0]);
            Assert.StartsWith("POST /exchange/mail-contacts {", requests[1]);
            Assert.Equal("GET /exchange/mail-contacts/5", requests[3]);
            Assert.StartsWith("PUT /exchange/mail-contacts/5/enable-disable {", requests[4]);
            Assert.Contains("\"IsDisabled\":true", requests[4]);
            Assert.Contains("\"ExternalEmailAddress\":\"john@example.org\"", requests[4]);
            Assert.Equal("DELETE /exchange/mail-contacts/5", requests[5]);
            Assert.Equal("jdoe", Assert.Single(((ExchangeMailContactsModel)list.Model).ContactsList).ContactName);
            Assert.False(refused.IsSuccess);
            Assert.True(added.IsSuccess);
            Assert.Equal(true, disabled.Data);
            Assert.Equal(true, deleted.Data);
            Assert.Equal("The organization has a mail contact of this address already.", again.ErrorDesc);
        }

        [Fact]
        public void A_contact_is_deleted_or_switched_and_its_addresses_changed_only_on_a_post_with_its_token_and_the_rights()
        {
            foreach (var action in new[] { "DeleteMailContact", "EnDisableMailContact", "AddMailContactEmailAddresses", "DeleteMailContactEmailAddresses", "SetPrimaryMailContactEmailAddresses", "SetAsExternalMailContactEmailAddresses" })
            {
                Assert.Null(ServedAction.For(typeof(ExchangeMailContactController), action, "GET"));
                var posted = ServedAction.For(typeof(ExchangeMailContactController), action, "POST");
                Assert.True(posted.IsDefined(typeof(ValidateAntiForgeryTokenAttribute), true));
                Assert.True(posted.IsDefined(typeof(BRARENEX.Web.Attributes.ActionFilter.ValidateRightsAttribute), true));
            }
        }
    }
}
