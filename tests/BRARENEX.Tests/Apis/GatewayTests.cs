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
    /// Payment gateways through the back end's gateways routes against PostgreSQL: a gateway is added (with its
    /// custom variables), listed, edited and customised with variables, and an owner (60) configures it with its values and currency.
    /// </summary>
    public class GatewayTests : IDisposable
    {
        public void Dispose()
        {
            Sql(@"DELETE FROM ""usergatewayconfig""; DELETE FROM ""usergateway"";
                  DELETE FROM ""gatewayconfigvariable"" WHERE ""gatewayid"" > 1; DELETE FROM ""gatewaycustomvariable""; DELETE FROM ""gateway"" WHERE ""gatewayid"" > 1");
        }

        private static object Gateway(string name, string url)
        {
            return new { GatewayName = name, GatewayUrl = url, CustomerId = "cust", CreditCardNo = "card", Amount = "amount", IsActivated = true, APIUserName = "api-user" };
        }

        [Fact]
        public async Task A_gateway_is_added_listed_and_edited_and_keeps_what_the_edit_leaves_out()
        {
            using (var server = Server())
            {
                var added = await Send(server, HttpMethod.Post, "gateways", Gateway("Bank gateway", "http://127.0.0.1:18092/"));
                Assert.Equal(HttpStatusCode.Created, added.StatusCode);
                var id = (int)(await Json(added))["Id"];

                var edit = await Send(server, HttpMethod.Put, "gateways/" + id, new { GatewayId = id, GatewayName = "Bank gateway 2", GatewayUrl = "http://127.0.0.1:18093/", CustomerId = "customer" });
                Assert.Equal(HttpStatusCode.OK, edit.StatusCode);
                // the step-1 form's custom variables: kept, written as posted, one left out deleted
                await Send(server, HttpMethod.Put, "gateways/" + id, new { GatewayId = id, GatewayName = "Bank gateway 2", GatewayUrl = "http://127.0.0.1:18093/", CustomerId = "customer",
                    GatewayCustomVariables = new[] { new { CustomVariableId = 0, DisplayName = "Invoice ref", FieldName = "x_invoice" }, new { CustomVariableId = 0, DisplayName = "Po", FieldName = "x_po" } } });
                var invoiceRef = (int)Scalar(@"SELECT ""customvariableid"" FROM ""gatewaycustomvariable"" WHERE ""fieldname"" = 'x_invoice'");
                await Send(server, HttpMethod.Put, "gateways/" + id, new { GatewayId = id, GatewayName = "Bank gateway 2", GatewayUrl = "http://127.0.0.1:18093/", CustomerId = "customer",
                    GatewayCustomVariables = new[] { new { CustomVariableId = invoiceRef, DisplayName = "Invoice number", FieldName = "x_invoice_num" } } });

                var list = await Json(await Send(server, HttpMethod.Get, "gateways"));
                Assert.Equal(new[] { "Bank gateway 2", "Card gateway" }, list["Gateways"].Select(g => (string)g["GatewayName"]).ToArray());
                var gateway = await Json(await Send(server, HttpMethod.Get, "gateways/" + id));
                Assert.Equal("http://127.0.0.1:18093/", (string)gateway["GatewayUrl"]);
                Assert.Equal("api-user", (string)gateway["APIUserName"]);
                var custom = Assert.Single(gateway["GatewayCustomVariables"]);
                Assert.Equal(new[] { invoiceRef.ToString(), "Invoice number", "x_invoice_num" }, new[] { (string)custom["CustomVariableId"], (string)custom["DisplayName"], (string)custom["FieldName"] });
            }
        }

        [Fact]
        public async Task An_empty_required_field_is_refused_with_its_message_and_an_unknown_gateway_is_not_found()
        {
            using (var server = Server())
            {
                var response = await Send(server, HttpMethod.Put, "gateways/1", new { GatewayId = 1, GatewayName = "Card gateway", GatewayUrl = "", CustomerId = "x_cust_id" });

                Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
                Assert.Contains("The GatewayUrl field is required.", (await Json(response))["Errors"].Select(e => (string)e));
                Assert.Equal("http://127.0.0.1:8091/", (string)Scalar(@"SELECT ""gatewayurl"" FROM ""gateway"" WHERE ""gatewayid"" = 1"));

                Assert.Equal(HttpStatusCode.NotFound, (await Send(server, HttpMethod.Get, "gateways/99")).StatusCode);
            }
        }

        [Fact]
        public async Task An_owner_configures_a_customised_gateway_with_its_values_and_currency()
        {
            using (var server = Server())
            {
                var id = (int)(await Json(await Send(server, HttpMethod.Post, "gateways", Gateway("Bank gateway", "http://127.0.0.1:18092/"))))["Id"];
                await Send(server, HttpMethod.Post, "gateways/" + id + "/gateway-config-variables", new
                {
                    GatewayId = id,
                    GatewayConfVariables = new[]
                    {
                        new { VariableName = "merchant", VariableDescription = "Merchant id", IsPost = true, IsFixed = false, VariableValue = (string)null },
                        new { VariableName = "mode", VariableDescription = "Test mode", IsPost = true, IsFixed = true, VariableValue = "test" }
                    }
                });
                var variables = await Json(await Send(server, HttpMethod.Get, "gateways/" + id + "/gateway-config-variables"));
                var merchantId = (int)variables["GatewayConfVariables"].First(v => (string)v["VariableName"] == "merchant")["GatewayConfigVariableId"];

                var config = await Send(server, HttpMethod.Post, "gateways/user-gateways/60", new
                {
                    GatewayId = id,
                    IsDefault = true,
                    CreditCardTypes = new[] { 1, 2 },
                    GatewayConfVariables = new[] { new { GatewayConfigVariableId = merchantId, VariableValue = "m-60" } }
                });
                Assert.Equal(HttpStatusCode.OK, config.StatusCode);
                var currency = await Send(server, HttpMethod.Post, "gateways/" + id + "/user-gateways/60", new { GatewayCurrencyId = 2, ExchangeRate = 1.1m, Multiplier = 1 });
                Assert.Equal(HttpStatusCode.OK, currency.StatusCode);

                var userGateway = Assert.Single((await Json(await Send(server, HttpMethod.Get, "gateways/user-gateways?OwnerId=60")))["UserGateways"]);
                Assert.True((bool)userGateway["IsDefault"]);
                Assert.Equal("1,2", (string)userGateway["AcceptedCreditCardTypeIds"]);
                Assert.Equal(2, (int)userGateway["GatewayCurrencyId"]);
                Assert.Equal(new[] { "m-60", "test" }, userGateway["UserVariables"].Select(v => (string)v["VariableValue"]).ToArray());

                // a variable the list leaves out is deleted, with the owners' values of it
                var mode = variables["GatewayConfVariables"].First(v => (string)v["VariableName"] == "mode");
                await Send(server, HttpMethod.Post, "gateways/" + id + "/gateway-config-variables", new { GatewayId = id, GatewayConfVariables = new[] { new { GatewayConfigVariableId = (int)mode["GatewayConfigVariableId"], VariableName = "mode", IsPost = true, IsFixed = true, VariableValue = "test" } } });
                Assert.Equal("mode", (string)Scalar(@"SELECT string_agg(""variablename"", ',') FROM ""gatewayconfigvariable"" WHERE ""gatewayid"" = " + id));
                Assert.Equal(0L, (long)Scalar(@"SELECT count(*) FROM ""usergatewayconfig"" WHERE ""gatewayconfigvariableid"" = " + merchantId));
            }
        }
    }
}
