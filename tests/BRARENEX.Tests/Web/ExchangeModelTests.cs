using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.ExchangeServer;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The rules of the Exchange server model: changes recorded with the value before, the Outlook
    /// Anywhere switch.
    /// </summary>
    public class ExchangeModelTests
    {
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
        public void ExchangeMailDomainModel_ShowsADisabledAndAnEnabledDomainApart()
        {
            var domain = new BRARENEX.Web.Models.Exchange.ExchangeMailDomainModel();
            Assert.Equal("Disabled", domain.Status);

            domain.IsDisabled = false;

            Assert.Equal("Enabled", domain.Status);
        }

        #endregion
    }
}
