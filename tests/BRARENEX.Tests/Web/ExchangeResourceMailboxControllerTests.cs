using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Exchange;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's resource mailboxes through ExchangeResourceMailboxServiceClient to a listener standing in for the
    /// back end's exchange/resource-mailboxes routes: the organization's rooms listed, a room without a name refused,
    /// one added, and its booking delegates saved (the one chosen added, the one no longer chosen removed).
    /// </summary>
    public class ExchangeResourceMailboxControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Rooms_are_listed_one_without_a_name_refused_one_added_and_its_delegates_saved()
        {
            var requests = new List<string>();
            PartialViewResult list;
            ExchangeResourceMailboxModel refused, added;
            BRARENEX.Web.Models.Shared.ServiceStatusModel delegates;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"Items\":[{\"MailboxId\":7,\"DisplayName\":\"Harbour View\",\"EmailAddress\":\"HarbourView@contoso.example\",\"MailboxType\":\"RoomMailbox\",\"IsDisabled\":false}],\"TotalCount\":1}"),
                    new KeyValuePair<int, string>(400, "{\"Errors\":[\"The DisplayName field is required.\"]}"),
                    new KeyValuePair<int, string>(200, "{\"MailboxId\":7,\"DisplayName\":\"Harbour View\"}"),
                    new KeyValuePair<int, string>(200, "{\"Users\":[{\"Email\":\"old@contoso.example\",\"Permission\":1,\"ResourceId\":40}]}"),
                    new KeyValuePair<int, string>(200, "true"),
                    new KeyValuePair<int, string>(200, "true")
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

                list = new ExchangeResourceMailboxController().ListMailboxes(new ExchangeResourceMailboxSearchModel { OrganizationId = 3 });
                var client = new ExchangeResourceMailboxServiceClient();
                refused = client.AddResourceMailbox(new ExchangeResourceMailboxModel { OrganizationId = 3, MailboxType = "RoomMailbox", MailDomainName = "contoso.example" });
                added = client.AddResourceMailbox(new ExchangeResourceMailboxModel { OrganizationId = 3, DisplayName = "Harbour View", MailboxType = "RoomMailbox", MailDomainName = "contoso.example", SubscriptionId = 2 });
                delegates = client.UpdateResourceBookingDelagates(new UserMailboxRecipientsModel
                {
                    MailboxId = 7,
                    UserMailboxPermisson = "SendAs",
                    BookingDelegates = new List<RecipientReferenceModel> { new RecipientReferenceModel { ReferenceId = 41, Email = "anna@contoso.example" } }
                });
                Assert.True(server.Wait(10000));
            }

            Assert.StartsWith("GET /exchange/resource-mailboxes?", requests[0]);
            Assert.Contains("OrganizationId=3", requests[0]);
            Assert.Equal("Harbour View", Assert.Single(((ExchangeResourceMailboxesModel)list.Model).Mailboxes).DisplayName);
            Assert.Equal(ServiceResultStatus.Failed, refused.Status);
            Assert.Equal("The DisplayName field is required.", refused.ErrorDesc);
            Assert.StartsWith("POST /exchange/resource-mailboxes {", requests[2]);
            Assert.Contains("\"SubscriptionId\":2", requests[2]);
            Assert.Equal(7, added.ItemId);
            Assert.Equal("GET /exchange/resource-mailboxes/7/delegates", requests[3]);
            Assert.StartsWith("PUT /exchange/resource-mailboxes/7/delegates {", requests[4]);
            Assert.Contains("\"type\":\"SendAs\",\"RecipientResourceIdList\":[41]", requests[4]);
            Assert.StartsWith("DELETE /exchange/resource-mailboxes/7/delegates {", requests[5]);
            Assert.Contains("\"RecipientResourceIdList\":[40]", requests[5]);
            Assert.Equal(ServiceResultStatus.Success, delegates.Status);
        }

        [Fact]
        public void A_room_its_archive_and_addresses_are_deleted_or_changed_only_on_a_post_with_its_token_and_the_rights()
        {
            foreach (var action in new[] { "DeleteMailbox", "EnDisableMailbox", "EnDisableArchiveMailbox", "AddResourceMailboxEmailAddresses", "DeleteResourceMailboxEmailAddresses", "SetPrimaryEmailAddresses" })
            {
                Assert.Null(ServedAction.For(typeof(ExchangeResourceMailboxController), action, "GET"));
                var posted = ServedAction.For(typeof(ExchangeResourceMailboxController), action, "POST");
                Assert.True(posted.IsDefined(typeof(ValidateAntiForgeryTokenAttribute), true));
                Assert.True(posted.IsDefined(typeof(BRARENEX.Web.Attributes.ActionFilter.ValidateRightsAttribute), true));
            }
        }
    }
}
