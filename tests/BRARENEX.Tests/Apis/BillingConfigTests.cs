using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;
using static BRARENEX.Tests.Apis.BillingApi;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Billing settings through the back end's billing routes against PostgreSQL: billing, tax and gateways on or off
    /// for the caller's account (the host's, whose seeded settings have billing off), its currencies and its tax
    /// rules.
    /// </summary>
    public class BillingConfigTests : IDisposable
    {
        public void Dispose()
        {
            Sql(@"DELETE FROM ""taxrule"";
                  DELETE FROM ""billingconfig"" WHERE ""ownerid"" <> 1;
                  UPDATE ""billingconfig"" SET ""billingenabled"" = false, ""taxenabled"" = false, ""defaultcurrency"" = 1,
                      ""gatewaycurrency"" = 1, ""exchangerate"" = 1 WHERE ""ownerid"" = 1");
        }

        [Fact]
        public async Task The_host_turns_billing_and_tax_on_sets_its_currency_and_reads_them_back()
        {
            using (var server = Server())
            {
                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Post, "billing/billing-config/billing-status/true")).StatusCode);
                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Post, "billing/billing-config/tax-status/TRUE")).StatusCode);
                var currency = await Send(server, HttpMethod.Post, "billing/billing-config/currency-config", new { DefaultCurrency = 2, GatewayCurrency = 3, ExchangeRate = 1.25m });
                Assert.Equal(HttpStatusCode.OK, currency.StatusCode);

                var config = await Json(await Send(server, HttpMethod.Get, "billing/billing-config"));

                Assert.True((bool)config["BillingEnabled"]);
                Assert.True((bool)config["TaxEnabled"]);
                Assert.False((bool)config["GatewayEnabled"]);
                Assert.Equal(2, (int)config["DefaultCurrency"]);
                Assert.Equal(1, Convert.ToInt32(Scalar(@"SELECT count(*) FROM ""billingconfig"" WHERE ""ownerid"" = 1 AND ""billingenabled"" AND ""gatewaycurrency"" = 3")));
            }
        }

        [Fact]
        public async Task A_status_other_than_true_or_false_is_refused_and_changes_nothing()
        {
            using (var server = Server())
            {
                var response = await Send(server, HttpMethod.Post, "billing/billing-config/billing-status/yes");

                Assert.Equal(HttpStatusCode.ExpectationFailed, response.StatusCode);
                Assert.Equal(0, Convert.ToInt32(Scalar(@"SELECT count(*) FROM ""billingconfig"" WHERE ""billingenabled""")));
                Assert.Equal(HttpStatusCode.BadRequest, (await Send(server, HttpMethod.Post, "billing/recurring-durations", new { DisplayName = "", Months = 0 })).StatusCode);
                Assert.Equal(0, Convert.ToInt32(Scalar(@"SELECT count(*) FROM ""recurringdurations"" WHERE ""months"" = 0")));
            }
        }

        [Fact]
        public async Task Tax_rules_are_added_listed_for_their_owner_changed_and_deleted()
        {
            using (var server = Server())
            {
                var added = await Send(server, HttpMethod.Post, "billing/tax-rules", new { TaxRuleName = "VAT", TaxRate = 20m, IsDisabled = false });
                Assert.Equal(HttpStatusCode.Created, added.StatusCode);
                var id = (int)(await Json(added))["TaxRuleId"];
                Sql(@"INSERT INTO ""taxrule"" (""taxrulename"", ""taxrate"", ""ownerid"") VALUES ('Another owner''s', 5, 7)");

                var update = await Send(server, HttpMethod.Put, "billing/tax-rules/" + id, new { TaxRuleName = "VAT reduced", TaxRate = 7.5m, IsDisabled = false });
                Assert.Equal(HttpStatusCode.OK, update.StatusCode);
                var list = await Json(await Send(server, HttpMethod.Get, "billing/tax-rules"));

                var rule = Assert.Single(list["TaxRules"]);
                Assert.Equal("VAT reduced", (string)rule["TaxRuleName"]);
                Assert.Equal(7.5m, (decimal)rule["TaxRate"]);

                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Delete, "billing/tax-rules/" + id)).StatusCode);
                Assert.Equal(HttpStatusCode.BadRequest, (await Send(server, HttpMethod.Delete, "billing/tax-rules/" + id)).StatusCode);
                Assert.Null(await Json(await Send(server, HttpMethod.Get, "billing/tax-rules/" + id)));
            }
        }

        [Fact]
        public async Task Currencies_are_listed_by_activation_and_one_is_renamed()
        {
            using (var server = Server())
            {
                Sql(@"UPDATE ""currency"" SET ""isactivated"" = false WHERE ""currencycode"" = 'GBP'");
                try
                {
                    var active = await Json(await Send(server, HttpMethod.Get, "billing/currencies?IsActivated=true"));
                    Assert.Equal(new[] { "EUR", "USD" }, active["Currencies"].Select(c => (string)c["CurrencyCode"]).ToArray());

                    var update = await Send(server, HttpMethod.Put, "billing/currencies/1", new { CurrencyName = "United States dollar" });
                    Assert.Equal(HttpStatusCode.OK, update.StatusCode);
                    var usd = await Json(await Send(server, HttpMethod.Get, "billing/currencies/1"));
                    Assert.Equal("United States dollar", (string)usd["CurrencyName"]);
                    Assert.Equal("$", (string)usd["DisplaySymbol"]);
                }
                finally
                {
                    Sql(@"UPDATE ""currency"" SET ""isactivated"" = true; UPDATE ""currency"" SET ""currencyname"" = 'US Dollar' WHERE ""currencyid"" = 1");
                }
            }
        }
    }
}
