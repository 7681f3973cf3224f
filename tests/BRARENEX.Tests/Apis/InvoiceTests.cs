using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Transactions;
using Xunit;
using static BRARENEX.Tests.Apis.BillingApi;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Invoices through the back end's billing/Invoices routes against PostgreSQL. The host bills its customer 60 in
    /// euros and charges a 20 % VAT (its 10 % rule for one country and its disabled 3 % one apply to nobody here).
    /// </summary>
    public class InvoiceTests : IDisposable
    {
        public InvoiceTests()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""fullname"", ""roleid"") VALUES (60, 1, 'customer60', 'Customer Sixty', 3);
                  UPDATE ""billingconfig"" SET ""billingenabled"" = true, ""taxenabled"" = true, ""defaultcurrency"" = 2 WHERE ""ownerid"" = 1;
                  INSERT INTO ""taxrule"" (""taxrulename"", ""taxrate"", ""ownerid"", ""isdisabled"", ""country"") VALUES
                      ('VAT', 20, 1, false, NULL), ('Export', 10, 1, false, 5), ('Old levy', 3, 1, true, NULL)");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""invoicetaxdetails""; DELETE FROM ""invoiceitems""; DELETE FROM ""invoice""; DELETE FROM ""payment"";
                  DELETE FROM ""taxrule""; " + ResetHostSettings + @";
                  DELETE FROM ""soldplanbillingdetail""; DELETE FROM ""soldplan""; DELETE FROM ""itembillingdetails"";
                  DELETE FROM ""userprofile"" WHERE ""userid"" = 60; DELETE FROM ""user"" WHERE ""userid"" > 1");
        }

        [Fact]
        public async Task A_manual_invoice_is_written_with_the_owners_tax_and_read_back_with_its_totals()
        {
            using (var server = Server())
            {
                var response = await Send(server, HttpMethod.Post, "billing/Invoices/manual", new
                {
                    UserId = 60,
                    Description = "Consulting",
                    ItemDetail = new[]
                    {
                        new { ItemName = "Migration", ItemPrice = "100", FromDate = DateTime.UtcNow, ToDate = DateTime.UtcNow },
                        new { ItemName = "Support", ItemPrice = "50.55", FromDate = DateTime.UtcNow, ToDate = DateTime.UtcNow }
                    }
                });
                Assert.Equal(HttpStatusCode.Created, response.StatusCode);
                var invoiceId = (int)(await Json(response))["InvoiceId"];

                var invoice = await Json(await Send(server, HttpMethod.Get, "billing/Invoices/" + invoiceId));

                Assert.Equal(150.55m, (decimal)invoice["SubAmount"]);
                Assert.Equal(30.11m, (decimal)invoice["TaxAmount"]);
                Assert.Equal(180.66m, (decimal)invoice["NetTotalAmount"]);
                Assert.Equal("#BRARENEX-" + invoiceId, (string)invoice["InvoiceNumber"]);
                Assert.Equal("due", (string)invoice["InvoiceStatus"]);
                Assert.Equal("EUR", (string)invoice["CurrencyCode"]);
                Assert.Equal("Customer Sixty", (string)invoice["Payer"]["FirstName"]);
                Assert.Equal(new[] { "VAT" }, invoice["TaxRules"].Select(t => (string)t["TaxRuleName"]).ToArray());
                Assert.Equal(new[] { 20.00m, 10.11m }, invoice["InvoiceDetails"].Select(i => (decimal)i["TaxAmount"]).ToArray());

                var list = await Json(await Send(server, HttpMethod.Get, "billing/Invoices"));
                Assert.Equal(invoiceId, (int)Assert.Single(list["Invoices"])["InvoiceId"]);
                // the list's amounts are cents, as the panel's list shows them (ConvertFromUSDCents)
                Assert.Equal(18066m, (decimal)list["Invoices"][0]["NetTotalAmount"]);
            }
        }

        [Fact]
        public async Task The_due_periods_of_a_sold_plan_become_todays_invoice_with_its_setup_price_and_discount()
        {
            Sql(@"INSERT INTO ""soldplan"" (""soldplanid"", ""planid"", ""planname"", ""userid"", ""username"", ""quantity"", ""ownerid"", ""recurringdurationid"")
                      VALUES (70, 7, 'Gold', 60, 'customer60', 2, 1, 1);
                  INSERT INTO ""soldplanbillingdetail"" (""soldplanid"", ""nextinvoicedate"", ""paidstatus"", ""recurringprice"", ""recurringdurationid"", ""recurringdiscount"", ""setupdiscount"")
                      VALUES (70, now() - interval '1 month' - interval '1 day', 'Unpaid', 20, 1, 10, 50);
                  INSERT INTO ""itembillingdetails"" (""sourceitemid"", ""sellableitemtypeid"", ""setupprice"", ""ownerid"") VALUES (7, 1, 5, 1)");
            using (var server = Server())
            {
                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Put, "billing/Invoices/generatetodayinvoices", new { })).StatusCode);

                var invoice = await Json(await Send(server, HttpMethod.Get, "billing/Invoices/" + Convert.ToInt32(Scalar(@"SELECT ""invoiceid"" FROM ""invoice"""))));

                // setup 2 x 5 less 50 %, then two months of 20 less 10 %: 5 + 18 + 18, and 20 % VAT
                Assert.Equal(new[] { 5m, 18m, 18m }, invoice["InvoiceDetails"].Select(i => (decimal)i["Amount"]).ToArray());
                Assert.Contains("Setup", (string)invoice["InvoiceDetails"][0]["InvoiceItemType"]);
                Assert.Equal(49.20m, (decimal)invoice["NetTotalAmount"]);
                Assert.True(Convert.ToBoolean(Scalar(@"SELECT ""nextinvoicedate"" > now() FROM ""soldplanbillingdetail"" WHERE ""soldplanid"" = 70")));

                var again = await Send(server, HttpMethod.Put, "billing/Invoices/generatetodayinvoices", new { });
                Assert.Equal("0 invoices generated.", (string)(await Json(again))["Invoices"]);
            }
        }

        [Fact]
        public async Task Unbilled_items_are_listed_for_their_user_and_the_users_that_have_them()
        {
            Sql(@"INSERT INTO ""invoiceitems"" (""userid"", ""username"", ""ownerid"", ""sourceitemname"", ""amount"", ""invoiceitemstatus"")
                      VALUES (60, 'customer60', 1, 'Gold', 12.5, 'unbilled'), (60, 'customer60', 1, 'Silver', 7.5, 'unbilled')");
            using (var server = Server())
            {
                var items = await Json(await Send(server, HttpMethod.Get, "billing/Invoices/unbilledinvoiceItems?UserId=60"));
                var users = await Json(await Send(server, HttpMethod.Get, "billing/Invoices/unbilled-users"));

                Assert.Equal(new[] { "Gold", "Silver" }, items["InvoiceDetails"].Select(i => (string)i["SourceItemName"]).ToArray());
                var user = Assert.Single(users["UnbilledUsers"]);
                Assert.Equal(20m, (decimal)user["Amount"]);
            }
        }

        [Fact]
        public async Task Only_an_unpaid_invoice_is_cancelled_and_only_a_paid_one_charged_back()
        {
            var transaction = new InvoiceTransaction();
            var first = transaction.ManualInvoice(new Workflow.Apis.Models.Invoice.ManualInvoiceDto { UserId = 60, OwnerId = 1, Description = "First", InvoiceAmount = 10 }).InvoiceId;
            var second = transaction.ManualInvoice(new Workflow.Apis.Models.Invoice.ManualInvoiceDto { UserId = 60, OwnerId = 1, Description = "Second", InvoiceAmount = 10 }).InvoiceId;
            new PaymentTransaction().RegisterPayment(new Workflow.Apis.Models.Payments.RegisterPaymentsDto { UserId = 60, AmountToPay = 12, PaymentTypeId = 1 });
            using (var server = Server())
            {
                // the first (12 of 12 paid) can't be cancelled, the second (0 of 12 paid) can't be charged back
                Assert.Equal(HttpStatusCode.BadRequest, (await Send(server, HttpMethod.Put, "billing/Invoices/" + first + "/cancel")).StatusCode);
                Assert.Equal(HttpStatusCode.BadRequest, (await Send(server, HttpMethod.Put, "billing/Invoices/" + second + "/charge-back")).StatusCode);

                var chargedBack = await Json(await Send(server, HttpMethod.Put, "billing/Invoices/" + first + "/charge-back"));
                var cancelled = await Json(await Send(server, HttpMethod.Put, "billing/Invoices/" + second + "/cancel"));

                Assert.Equal("chargeback", (string)chargedBack["InvoiceStatus"]);
                Assert.Equal("cancelled", (string)cancelled["InvoiceStatus"]);
                Assert.Equal("cancelled", (string)Assert.Single(cancelled["InvoiceDetails"])["InvoiceItemStatus"]);
                // what was paid on the first is taken back: the user's balance is what it was
                Assert.Equal(-12m, (decimal)Scalar(@"SELECT ""amounttopay"" FROM ""payment"" WHERE ""paymenttypename"" = 'ChargeBack'"));
                Assert.Equal(0m, (decimal)Scalar(@"SELECT coalesce(sum(""amontadjuestedinpayercurrency""), 0) FROM ""invoiceitems"""));
            }
        }

        [Fact]
        public void A_rule_of_the_customers_country_applies_and_one_of_another_country_does_not()
        {
            Sql(@"INSERT INTO ""userprofile"" (""userid"", ""country"") VALUES (60, 5);
                  INSERT INTO ""taxrule"" (""taxrulename"", ""taxrate"", ""ownerid"", ""isdisabled"", ""country"") VALUES ('Elsewhere', 7, 1, false, 6)");

            var invoice = new InvoiceTransaction().ManualInvoice(new Workflow.Apis.Models.Invoice.ManualInvoiceDto
            {
                UserId = 60,
                OwnerId = 1,
                ItemDetail = new System.Collections.Generic.List<Workflow.Apis.Models.Invoice.ManualInvoiceDetailDto>
                {
                    new Workflow.Apis.Models.Invoice.ManualInvoiceDetailDto { ItemName = "A", ItemPrice = "100" }
                }
            });

            Assert.Equal(30m, invoice.TaxAmount);
            Assert.Equal(new[] { "Export", "VAT" }, invoice.TaxRules.Select(t => t.TaxRuleName).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void Without_tax_on_an_invoice_is_its_items_rounded_to_the_owners_precision()
        {
            Sql(@"UPDATE ""billingconfig"" SET ""taxenabled"" = false, ""decimalprecision"" = 1 WHERE ""ownerid"" = 1");

            var invoice = new InvoiceTransaction().ManualInvoice(new Workflow.Apis.Models.Invoice.ManualInvoiceDto
            {
                UserId = 60,
                OwnerId = 1,
                ItemDetail = new System.Collections.Generic.List<Workflow.Apis.Models.Invoice.ManualInvoiceDetailDto>
                {
                    new Workflow.Apis.Models.Invoice.ManualInvoiceDetailDto { ItemName = "A", ItemPrice = "10.25" },
                    new Workflow.Apis.Models.Invoice.ManualInvoiceDetailDto { ItemName = "B", ItemPrice = "1.04" }
                }
            });

            Assert.Equal(0m, invoice.TaxAmount);
            Assert.Equal(11.3m, invoice.NetTotalAmount);
            Assert.Empty(invoice.TaxRules);
        }
    }
}
