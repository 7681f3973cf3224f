using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The helpers the Exchange server, ActiveSync policy, blocked domain rule and email log models
    /// are built on, and two of their service clients against an HttpListener standing in for the
    /// back end at the test configuration's ServiceRootUrl (routes as 003 declares them).
    /// </summary>
    public class ExchangeAndEmailModelTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        #region Models

        [Fact]
        public void ExchangeServerModel_RecordsEachChangedValueWithTheValueBefore()
        {
            var server = new ExchangeServerModel();
            server.Domain = "contoso.local";
            server.Domain = "contoso.local";
            server.Domain = "fabrikam.local";

            var messages = server.GetPropertyMessages();
            Assert.Equal(2, messages.Count);
            Assert.All(messages, m => Assert.Equal("Domain", m.PropertyName));
            Assert.All(messages, m => Assert.Equal(MessageType.Changed, m.MessageType));
            Assert.Null(messages[0].OldValue);
            Assert.Equal("contoso.local", messages[0].NewValue);
            Assert.Equal("contoso.local", messages[1].OldValue);
            Assert.Equal("fabrikam.local", messages[1].NewValue);
        }

        [Fact]
        public void ExchangeServerModel_OutlookAnywhereStartsEnabledAndRecordsTheSwitch()
        {
            var server = new ExchangeServerModel();
            Assert.Equal("Enabled", server.OutLookAnywhere);

            server.OutLookAnywhereEnabled = false;

            Assert.Equal("Disabled", server.OutLookAnywhere);
            var message = Assert.Single(server.GetPropertyMessages());
            Assert.Equal("OutLookAnywhereEnabled", message.PropertyName);
            Assert.Equal("True", message.OldValue);
            Assert.Equal("False", message.NewValue);
        }

        [Fact]
        public void ActiveSyncPolicyModel_RecordsTheNameButNotThePolicyId()
        {
            var policy = new ActiveSyncPolicyModel { PolicyId = 7, Name = "Staff" };

            var message = Assert.Single(policy.GetPropertyMessages());
            Assert.Equal("Name", message.PropertyName);
            Assert.Equal("Staff", message.NewValue);
        }

        [Fact]
        public void ViewHelper_GivesTheNameOfTheSelectedProperty()
        {
            Assert.Equal("DataPathEx", ViewHelper.GetProperty(x => x.DataPathEx));
        }

        [Fact]
        public void BlockedDomainRule_ShowsEnabledOnlyWhenSavedAndEnabled()
        {
            var saved = new ExchangeBlockedDomainRuleModel { BlockedDomainId = 4, Enabled = true };
            var unsaved = new ExchangeBlockedDomainRuleModel { Enabled = true };
            var disabled = new ExchangeBlockedDomainRuleModel { BlockedDomainId = 4, Enabled = false };

            Assert.Equal("<span class=\"label label-success\">Enabled</span>", saved.Status);
            Assert.Equal("<span class=\"label label-danger\">Disabled</span>", unsaved.Status);
            Assert.Equal("<span class=\"label label-danger\">Disabled</span>", disabled.Status);
        }

        [Fact]
        public void BlockedDomainRule_ShowsTheScopeByItsDisplayName()
        {
            var rule = new ExchangeBlockedDomainRuleModel { SentToScope = "NotInOrganization" };

            Assert.Equal("Outside the organization", rule.SentToScopeDisplayName);
        }

        [Fact]
        public void EmailType_IsShownAsWordsOfItsStoredName()
        {
            Assert.Equal("NewUser", EnumModel.EmailDisplayType.ToString("new_user"));
            Assert.Equal("New User Created", Localizer.GetEnumDescription(EnumModel.EmailDisplayType.ToString("NewUserCreated")));
            Assert.Equal(string.Empty, Localizer.GetEnumDescription(EnumModel.EmailDisplayType.ToString(null)));
        }

        #endregion

        #region Service clients

        private class Received
        {
            public string Method;
            public string Path;
            public string Body;
        }

        private static Tuple<T, Received> Exchange<T>(Func<T> call, string answerJson)
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var received = new Received();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    received.Method = context.Request.HttpMethod;
                    received.Path = context.Request.Url.PathAndQuery;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        received.Body = reader.ReadToEnd();
                    }

                    var answer = Encoding.UTF8.GetBytes(answerJson);
                    context.Response.ContentType = "application/json";
                    context.Response.StatusCode = 200;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                var result = call();
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
                return Tuple.Create(result, received);
            }
        }

        [Fact]
        public void DeleteSentBefore_DeletesByTheDateInThePath()
        {
            var client = new EmailsServiceClient();

            var exchange = Exchange(() => client.DeleteSentBefore(new DateTime(2026, 12, 1, 15, 30, 0)), "{\"IsSuccess\":true}");

            Assert.Equal("DELETE", exchange.Item2.Method);
            Assert.Equal("/panel-email-conf/emails/sent-before/2026-12-01", exchange.Item2.Path);
            Assert.True(exchange.Item1.IsSuccess);
        }

        [Fact]
        public void GetActiveSyncPolicySetting_GetsThePolicyOfTheRoleByName()
        {
            var client = new ExgConfServiceClient();

            var exchange = Exchange(() => client.GetActiveSyncPolicySetting(5, "Staff"),
                "{\"Name\":\"Staff\",\"ServerRoleId\":5,\"MinDevicePasswordLength\":\"6\"}");

            Assert.Equal("GET", exchange.Item2.Method);
            Assert.Equal("/exchange/5/activesync-policies/Staff", exchange.Item2.Path);
            Assert.Equal("Staff", exchange.Item1.Name);
            Assert.Equal("6", exchange.Item1.MinDevicePasswordLength);
        }

        #endregion
    }
}
