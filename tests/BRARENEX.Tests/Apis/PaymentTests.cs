using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Stubs.PaymentGateway;
using BRARENEX.Workflow.Apis.Models.Invoice;
using BRARENEX.Workflow.Apis.Transactions;
using Xunit;
using static BRARENEX.Tests.Apis.BillingApi;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Payments through the back end's billing/payments routes against PostgreSQL: manual payments settle the
    /// customer's invoices oldest first, a card goes to the gateway (the stand-in this test hosts, which declines
    /// unless the test sets it to approve). The host's customer 60 owes it an invoice of 100 (no tax).
    /// </summary>
    public class PaymentTests : IDisposable
    {
        private const string GatewayAddress = "http://127.0.0.1:18091/";
        private readonly int _invoiceId;

        public PaymentTests()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""roleid"") VALUES (60, 1, 'customer60', 3);
                  UPDATE ""gateway"" SET ""gatewayurl"" = '" + GatewayAddress + @"' WHERE ""gatewayid"" = 1;
                  INSERT INTO ""usergatewayconfig"" (""gatewayconfigvariableid"", ""variablevalue"", ""ownerid"") VALUES (1, 'login60', 1)");
            _invoiceId = new InvoiceTransaction().ManualInvoice(new ManualInvoiceDto { UserId = 60, OwnerId = 1, Description = "Hosting", InvoiceAmount = 100 }).InvoiceId;
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""invoicetaxdetails""; DELETE FROM ""invoiceitems""; DELETE FROM ""invoice""; DELETE FROM ""payment"";
                  DELETE FROM ""gatewaytransactions""; DELETE FROM ""usergatewayconfig"";
                  UPDATE ""gateway"" SET ""gatewayurl"" = 'http://127.0.0.1:8091/' WHERE ""gatewayid"" = 1; DELETE FROM ""gateway"" WHERE ""gatewayid"" > 1;
                  DELETE FROM ""user"" WHERE ""userid"" > 1");
        }

        private string InvoiceStatus()
        {
            return (string)Scalar(@"SELECT ""invoicestatus"" FROM ""invoice"" WHERE ""invoiceid"" = " + _invoiceId);
        }

        [Fact]
        public async Task Manual_payments_pay_an_invoice_in_part_then_in_full_and_both_are_in_the_history()
        {
            using (var server = Server())
            {
                var first = await Send(server, HttpMethod.Post, "billing/payments/registerpayment", new { UserId = 60, PaymentTypeId = 2, AmountToPay = 40m, ChequeNo = "1001" });
                Assert.Equal(HttpStatusCode.Created, first.StatusCode);
                Assert.Equal("partiallypaid", InvoiceStatus());

                await Send(server, HttpMethod.Post, "billing/payments/registerpayment", new { UserId = 60, PaymentTypeId = 1, AmountToPay = 60m });
                Assert.Equal("paid", InvoiceStatus());
                Assert.NotNull(Scalar(@"SELECT ""paiddate"" FROM ""invoice"" WHERE ""invoiceid"" = " + _invoiceId));

                var history = await Json(await Send(server, HttpMethod.Get, "billing/payments/all-payments?UserId=60"));
                Assert.Equal(new[] { "Cash", "Cheque" }, history["Payments"].Select(p => (string)p["PaymentTypeName"]).OrderBy(n => n).ToArray());
            }
        }

        [Fact]
        public async Task A_card_the_gateway_declines_leaves_the_invoice_unpaid_and_the_decline_in_the_history()
        {
            var gateway = new PaymentGatewayStandIn(GatewayAddress);
            gateway.Start();
            try
            {
                using (var server = Server())
                {
                    var response = await Send(server, HttpMethod.Post, "billing/payments", new { UserId = 60, PaymentGatewayID = 1, AmountToPay = 100m, CreditCardNo = "4111111111111111", Cvv2 = "123", FirstName = "Sixty" });

                    Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
                    Assert.Equal("This transaction has been declined.", (string)(await Json(response))["Message"]);
                    Assert.Equal("due", InvoiceStatus());
                    var charge = Assert.Single(gateway.Charges);
                    Assert.Equal("4111111111111111", charge.Fields["x_card_num"]);
                    Assert.Equal("100.00", charge.Fields["x_amount"]);
                    Assert.Equal("login60", charge.Fields["x_login"]);

                    var history = await Json(await Send(server, HttpMethod.Get, "billing/payments/all-payments?UserId=60"));
                    var declined = Assert.Single(history["Payments"]);
                    Assert.Equal("Declined", (string)declined["ErrorCode"]);
                    Assert.Equal("1111", (string)declined["CardLastFourDigits"]);
                }
            }
            finally
            {
                gateway.Stop();
            }
        }

        [Fact]
        public async Task A_card_the_gateway_charges_pays_the_invoice()
        {
            var gateway = new PaymentGatewayStandIn(GatewayAddress) { Approve = true };
            gateway.Start();
            try
            {
                using (var server = Server())
                {
                    var response = await Send(server, HttpMethod.Post, "billing/payments", new { UserId = 60, PaymentGatewayID = 1, AmountToPay = 100m, CreditCardNo = "4111111111111111", Cvv2 = "123" });

                    Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                    Assert.Equal("paid", InvoiceStatus());
                    Assert.Equal("1", (string)Scalar(@"SELECT ""transactionkey"" FROM ""payment"" WHERE ""userid"" = 60"));
                }
            }
            finally
            {
                gateway.Stop();
            }
        }

        [Fact]
        public async Task A_gateway_given_the_reply_settings_of_the_panels_form_declines_what_the_gateway_declines()
        {
            var gateway = new PaymentGatewayStandIn(GatewayAddress);
            gateway.Start();
            try
            {
                using (var server = Server())
                {
                    var added = await Send(server, HttpMethod.Post, "gateways", new { GatewayName = "Form gateway", GatewayUrl = GatewayAddress, IsActivated = true, CustomerId = "x_cust_id", CreditCardNo = "x_card_num", Amount = "x_amount", Response = "x_response_code", ResponseApproval = "1" });
                    var response = await Send(server, HttpMethod.Post, "billing/payments", new { UserId = 60, PaymentGatewayID = (int)(await Json(added))["Id"], AmountToPay = 100m, CreditCardNo = "4111111111111111", Cvv2 = "123" });

                    Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
                    Assert.Equal("due", InvoiceStatus());
                }
            }
            finally
            {
                gateway.Stop();
            }
        }

        [Fact]
        public void What_is_paid_in_advance_pays_the_next_invoice_and_nothing_is_paid_for_no_amount()
        {
            var payments = new PaymentTransaction();
            Assert.False(payments.RegisterPayment(new Workflow.Apis.Models.Payments.RegisterPaymentsDto { UserId = 60, AmountToPay = 0 }).IsSuccess);
            payments.RegisterPayment(new Workflow.Apis.Models.Payments.RegisterPaymentsDto { UserId = 60, AmountToPay = 130 });

            var next = new InvoiceTransaction().ManualInvoice(new ManualInvoiceDto { UserId = 60, OwnerId = 1, Description = "Next", InvoiceAmount = 50 });

            Assert.Equal("paid", InvoiceStatus());
            Assert.Equal("partiallypaid", new InvoiceTransaction().GetInvoiceDetail(next.InvoiceId).InvoiceStatus);
        }
    }
}
