using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's distribution lists of an Exchange organization through ExchangeDistributionListServiceClient
    /// to a listener standing in for the back end's exchange/distribution-lists routes: the list asked for the
    /// organization, a refused list shown with the back end's reason, one added, its members (lists and mailboxes) changed (the
    /// records ticked added, the others removed) and the list deleted.
    /// </summary>
    public class ExchangeDistributionListControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Lists_are_listed_a_refusal_shown_one_added_its_members_changed_and_deleted()
        {
            var requests = new List<string>();
            PartialViewResult list;
            ViewResult refused, added, members;
            JsonResult deleted;
            const string sales = "{\"ExchangeDistributionListId\":5,\"OrganizationId\":3,\"DisplayName\":\"Sales\",\"EmailAddress\":\"sales@fabrikam.example\"}";
            // the organization's one mailbox, in the list until it is unticked
            const string mailboxes = "{\"Mailboxes\":[{\"MailboxId\":4,\"DisplayName\":\"Ann\",\"PrimarySMTPAddress\":\"ann@fabrikam.example\"}]}";
            const string lists = "{\"DistributionList\":[" + sales + ",{\"ExchangeDistributionListId\":7,\"DisplayName\":\"Team\",\"EmailAddress\":\"team@fabrikam.example\"},{\"ExchangeDistributionListId\":8,\"DisplayName\":\"Old\",\"EmailAddress\":\"old@fabrikam.example\"}],\"TotalRecords\":3}";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, lists),
                    new KeyValuePair<int, string>(417, "{\"Messages\":[\"The address sales@fabrikam.example is already used\"]}"),
                    new KeyValuePair<int, string>(200, sales),
                    new KeyValuePair<int, string>(200, "{\"ExchangeRecipients\":[{\"DistributionListMemberId\":8,\"EmailAddress\":\"old@fabrikam.example\"}]}"),
                    new KeyValuePair<int, string>(200, "{}"),
                    new KeyValuePair<int, string>(200, "{}"),
                    new KeyValuePair<int, string>(200, sales),
                    new KeyValuePair<int, string>(200, "{\"ExchangeRecipients\":[{\"DistributionListMemberId\":7,\"EmailAddress\":\"team@fabrikam.example\"}]}"),
                    new KeyValuePair<int, string>(200, lists),
                    new KeyValuePair<int, string>(200, mailboxes),
                    new KeyValuePair<int, string>(200, "{\"ExchangeRecipients\":[{\"EmailAddress\":\"sales@fabrikam.example\"}]}"),
                    new KeyValuePair<int, string>(200, "{}"),
                    new KeyValuePair<int, string>(200, "{\"ExchangeRecipients\":[{\"DistributionListMemberId\":7,\"EmailAddress\":\"team@fabrikam.example\"}]}"),
                    new KeyValuePair<int, string>(200, lists),
                    new KeyValuePair<int, string>(200, mailboxes),
                    new KeyValuePair<int, string>(200, "{\"ExchangeRecipients\":[]}"),
                    new KeyValuePair<int, string>(200, "{}")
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

                list = new ExchangeDistributionListController().ListDistributionList(new ExchangeDistributionListSearchModel { OrganizationId = 3 });
                refused = (ViewResult)new ExchangeDistributionListController().AddDistributionList(new ExchangeDistributionListModel { OrganizationId = 3, DisplayName = "Sales 2", EmailAddress = "sales@fabrikam.example" });
                added = (ViewResult)new ExchangeDistributionListController().AddDistributionList(new ExchangeDistributionListModel { OrganizationId = 3, DisplayName = "Sales", EmailAddress = "sales@fabrikam.example" });
                members = (ViewResult)new ExchangeDistributionListController().EditDistributionListMember(new ExchangeDistributionListMemberModel
                {
                    ExchangeDistributionListId = 5,
                    ExchangeRecipients = new List<ExchangeRecipientModel> { new ExchangeRecipientModel { DistributionListMemberId = 7, IsSelected = true }, new ExchangeRecipientModel { DistributionListMemberId = 8 }, new ExchangeRecipientModel { MailboxId = 4 } }
                });
                deleted = (JsonResult)new ExchangeDistributionListController().DeleteDistributionList(5);
                Assert.True(server.Wait(10000));
            }

            Assert.StartsWith("GET /exchange/distribution-lists?OrganizationId=3&", requests[0]);
            Assert.Equal(3, ((ExchangeDistributionListsModel)list.Model).DistributionList.Count);
            var refusal = (ExchangeDistributionListModel)refused.Model;
            Assert.False(refusal.IsSuccess);
            Assert.Equal("The address sales@fabrikam.example is already used", refusal.ErrorDesc);
            Assert.Equal("Sales 2", refusal.DisplayName);
            Assert.StartsWith("POST /exchange/distribution-lists {", requests[2]);
            Assert.True(((ExchangeDistributionListModel)added.Model).IsSuccess);

            Assert.StartsWith("PUT /exchange/distribution-lists/5/members {", requests[4]);
            Assert.Contains("\"DistributionListMemberId\":7", requests[4]);
            Assert.StartsWith("DELETE /exchange/distribution-lists/5/members {", requests[5]);
            Assert.Contains("\"RecipientResourceId\":8", requests[5]);
            var changed = (ExchangeDistributionListMemberModel)members.Model;
            Assert.True(changed.IsSuccess);
            Assert.Equal(new[] { 7 }, changed.ExchangeRecipients.Where(r => r.IsSelected).Select(r => r.DistributionListMemberId));
            Assert.Equal(new[] { 7, 8, 0 }, changed.ExchangeRecipients.Select(r => r.DistributionListMemberId));
            // the mailbox is offered too, and unticked it leaves the list through its memberships
            Assert.Equal("ann@fabrikam.example", changed.ExchangeRecipients.Single(r => r.MailboxId == 4).EmailAddress);
            Assert.StartsWith("DELETE /exchange/mailboxes/4/memberships {", requests[11]);
            Assert.Contains("\"EmailAddress\":\"sales@fabrikam.example\"", requests[11]);

            Assert.Equal("DELETE /exchange/distribution-lists/5", requests[16]);
            Assert.Equal(true, deleted.Data);
        }

        [Fact]
        public void Addresses_are_listed_a_refused_one_shows_its_reason_and_senders_are_changed_to_those_kept()
        {
            var requests = new List<string>();
            PartialViewResult addresses;
            JsonResult refused;
            ViewResult senders;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"EmailAddresses\":[{\"EmailAddress\":\"sales@fabrikam.example\",\"IsPrimary\":true}]}"),
                    new KeyValuePair<int, string>(417, "{\"Messages\":[\"The domain contoso.example is not the organization's\"]}"),
                    new KeyValuePair<int, string>(200, "{\"RecipientList\":[\"old@fabrikam.example\"]}"),
                    new KeyValuePair<int, string>(200, "{}"),
                    new KeyValuePair<int, string>(200, "{}"),
                    new KeyValuePair<int, string>(200, "{\"DisplayName\":\"Sales\"}"),
                    new KeyValuePair<int, string>(200, "{\"RecipientList\":[\"boss@fabrikam.example\"]}")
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
                        listened.Response.OutputStream.Write(body, 0, body.Length);
                        listened.Response.Close();
                    }
                });

                addresses = new ExchangeDistributionListController().ListDistributionListEmailAddresses(5);
                refused = new ExchangeDistributionListController().AddDistributionListEmailAddresses(5, "sales@contoso.example");
                senders = (ViewResult)new ExchangeDistributionListController().DistributionListAcceptedSenders(new ExchangeDistributionListAcceptedSenderModel { ExchangeDistributionListId = 5, RecipientsAddresses = new List<string> { "boss@fabrikam.example", "" } });
                Assert.True(server.Wait(10000));
            }

            Assert.True(((ExchangeDistributionListEmailAddressesModel)addresses.Model).EmailAddresses.Single().IsPrimary);
            Assert.Equal("POST /exchange/distribution-lists/5/email-addresses {\"EmailAddress\":\"sales@contoso.example\"}", requests[1]);
            Assert.Equal("The domain contoso.example is not the organization's", ((BRARENEX.Web.Models.Shared.StatusModel)refused.Data).ErrorDesc);
            Assert.Equal("PUT /exchange/distribution-lists/5/accepted-senders {\"RecipientList\":[\"boss@fabrikam.example\"]}", requests[3]);
            Assert.Equal("DELETE /exchange/distribution-lists/5/accepted-senders {\"RecipientList\":[\"old@fabrikam.example\"]}", requests[4]);
            Assert.Equal(new[] { "boss@fabrikam.example" }, ((ExchangeDistributionListModel)senders.Model).RecipientsAddresses);
            Assert.Equal(true, senders.ViewBag.Saved);
        }

        [Fact]
        public void A_list_is_deleted_and_its_addresses_changed_only_on_a_post_with_its_token_and_the_rights()
        {
            foreach (var action in new[] { "DeleteDistributionList", "AddDistributionListEmailAddresses", "DeleteDistributionListEmailAddresses", "SetPrimaryDistributionListEmailAddresses" })
            {
                Assert.Null(ServedAction.For(typeof(ExchangeDistributionListController), action, "GET"));
                var posted = ServedAction.For(typeof(ExchangeDistributionListController), action, "POST");
                Assert.True(posted.IsDefined(typeof(ValidateAntiForgeryTokenAttribute), true));
                Assert.True(posted.IsDefined(typeof(BRARENEX.Web.Attributes.ActionFilter.ValidateRightsAttribute), true));
            }
        }
    }
}
