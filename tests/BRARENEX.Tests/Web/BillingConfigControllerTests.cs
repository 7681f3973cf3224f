using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Gateway;
using BRARENEX.Web.Models.Payment;
using BRARENEX.Web.Models.Shared;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's billing settings through TaxRulesServiceClient and BillingConfigServiceClient to a listener
    /// standing in for the back end's billing routes: a tax rule the back end refuses is shown again with its
    /// reason and a saved one is read back by its new id; a recurring duration the back end refuses is answered with
    /// the reason, and an item's recurring durations are offered to the sold plan page's combobox; billing settings with a
    /// refused field are answered with its message and not sent, and those the back end refuses with its message.
    /// </summary>
    public class BillingConfigControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        private static List<string> Serve(Queue<KeyValuePair<int, string>> answers, System.Action calls)
        {
            var requests = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                calls();
                Assert.True(server.Wait(10000));
            }
            return requests;
        }

        [Fact]
        public void A_refused_tax_rule_shows_the_reason_and_a_saved_one_is_read_back_by_its_new_id()
        {
            ActionResult refused = null, saved = null;
            var requests = Serve(new Queue<KeyValuePair<int, string>>(new[]
            {
                new KeyValuePair<int, string>(400, "{\"Message\":\"The tax rule VAT exists already\"}"),
                new KeyValuePair<int, string>(201, "{\"TaxRuleId\":7}"),
                new KeyValuePair<int, string>(200, "{\"TaxRuleId\":7,\"TaxRuleName\":\"VAT\",\"TaxRate\":20.5}")
            }), () =>
            {
                refused = new TaxRuleController().SetTaxRuleDetail(new TaxRuleModel { TaxRuleName = "VAT", TaxRate = 20.5m });
                saved = new TaxRuleController().SetTaxRuleDetail(new TaxRuleModel { TaxRuleName = "VAT", TaxRate = 20.5m });
            });

            Assert.Equal(new[] { "POST /billing/tax-rules", "POST /billing/tax-rules", "GET /billing/tax-rules/7" }, requests);
            var again = Assert.IsType<ViewResult>(refused);
            Assert.Equal("AddTaxRules", again.ViewName);
            Assert.Equal("The tax rule VAT exists already", again.ViewBag.StatusMessage);
            var rule = (TaxRuleModel)Assert.IsType<ViewResult>(saved).Model;
            Assert.Equal(7, rule.TaxRuleId);
            Assert.Equal(20.5m, rule.TaxRate);
        }

        [Fact]
        public void A_recurring_duration_the_back_end_refuses_shows_the_reason_one_it_adds_is_saved_and_an_items_durations_are_offered()
        {
            JsonResult refused = null, added = null, offered = null;
            var requests = Serve(new Queue<KeyValuePair<int, string>>(new[]
            {
                new KeyValuePair<int, string>(400, "{\"IsSuccess\":false,\"Message\":\"Enter the months.\"}"),
                new KeyValuePair<int, string>(201, "{\"RecurringDurationId\":3,\"DisplayName\":\"Quarterly\",\"Months\":3,\"IsSuccess\":true}"),
                new KeyValuePair<int, string>(200, "{\"ItemBillingDetailId\":4,\"RecurringDurations\":[{\"RecurringDurationId\":3,\"RecurringMonths\":3,\"RecurringDuration\":\"Quarterly\"}]}")
            }), () =>
            {
                refused = (JsonResult)new BillingConfigController().SetRecurringDetail(new RecurringDurationModel { DisplayName = "Quarterly" });
                added = (JsonResult)new BillingConfigController().SetRecurringDetail(new RecurringDurationModel { DisplayName = "Quarterly", Months = 3 });
                offered = new BillingConfigController().GetItemRecurringDurations(5, "plan");
            });

            Assert.Equal(new[] { "POST /billing/recurring-durations", "POST /billing/recurring-durations", "GET /billing/item-recurring-durations/5/type-name/plan" }, requests);
            Assert.Single(((KendoGridResult)refused.Data).Errors["DisplayName"]);
            Assert.Empty(((KendoGridResult)added.Data).Errors);
            var option = Assert.Single(((AyncComboboxDataModel)offered.Data).Data);
            Assert.Equal("3", option.Value);
            Assert.Equal("Quarterly", option.DisplayName);
        }

        [Fact]
        public void The_currency_settings_page_shows_the_stored_default_and_gateway_currency_and_exchange_rate()
        {
            ActionResult page = null;
            var requests = Serve(new Queue<KeyValuePair<int, string>>(new[]
            {
                new KeyValuePair<int, string>(200, "{\"Languages\":[{\"LanguageId\":1,\"LanguageName\":\"en-US\"}]}"),
                new KeyValuePair<int, string>(200, "{\"DefaultCurrency\":1,\"GatewayCurrency\":3,\"ExchangeRate\":0.79}"),
                new KeyValuePair<int, string>(200, "{\"Currencies\":[{\"CurrencyId\":1,\"CurrencyName\":\"US Dollar\"},{\"CurrencyId\":3,\"CurrencyName\":\"Pound Sterling\"}]}")
            }), () => page = new BillingConfigController().CurrencyConfigurations());

            Assert.Equal(new[] { "GET /system-entities/languages", "GET /billing/billing-config/currency-config", "GET /billing/currencies" }, requests);
            var settings = (BillingConfigCurrencyModel)Assert.IsType<ViewResult>(page).Model;
            Assert.Equal(new[] { 1m, 3m, 0.79m }, new[] { settings.DefaultCurrency, settings.GatewayCurrency, settings.ExchangeRate });
            Assert.Equal(new[] { "US Dollar", "Pound Sterling" }, settings.Currencies.Currencies.Select(c => c.CurrencyName));
        }

        [Fact]
        public void A_currency_turned_off_reads_the_back_ends_status_an_answer_without_a_body_is_saved_a_refusal_is_not()
        {
            JsonResult saved = null, refused = null;
            var currency = "{\"CurrencyId\":3,\"CurrencyCode\":\"GBP\",\"IsActivated\":true}";
            var requests = Serve(new Queue<KeyValuePair<int, string>>(new[]
            {
                new KeyValuePair<int, string>(200, currency), new KeyValuePair<int, string>(200, ""),
                new KeyValuePair<int, string>(200, currency), new KeyValuePair<int, string>(400, "{\"Message\":\"The currency does not exist.\"}")
            }), () =>
            {
                saved = (JsonResult)new CurrencyController().ActivateDeactivateCurrency(3, false);
                refused = (JsonResult)new CurrencyController().ActivateDeactivateCurrency(3, false);
            });

            Assert.Equal(new[] { "GET /billing/currencies/3", "PUT /billing/currencies/3", "GET /billing/currencies/3", "PUT /billing/currencies/3" }, requests);
            Assert.Equal("Currency Deactivated", saved.Data.GetType().GetProperty("Message").GetValue(saved.Data));
            Assert.Equal("Failed to Deactivate", refused.Data.GetType().GetProperty("Message").GetValue(refused.Data));
        }

        [Fact]
        public void Billing_settings_with_days_that_are_no_number_are_refused_with_the_message_before_anything_is_saved()
        {
            // no listener: a save sent to the back end would fail to connect
            var controller = new BillingConfigController();
            controller.ModelState.AddModelError("SuspendAfter", "The value 'three' is not valid for SuspendAfter.");

            var refused = (JsonResult)controller.SetBillingConfiguration(new BillingConfigModel { SuspendUsers = true });

            Assert.Equal("The value 'three' is not valid for SuspendAfter.", ((Dictionary<string, List<string>>)refused.Data)["SuspendAfter"].Single());
        }

        [Fact]
        public void Billing_settings_the_back_end_refuses_are_answered_with_its_message_and_saved_ones_go_back_to_the_page()
        {
            ActionResult refused = null, saved = null;
            var requests = Serve(new Queue<KeyValuePair<int, string>>(new[]
            {
                new KeyValuePair<int, string>(400, "{\"Errors\":[\"Error converting value 40000 to type 'System.Int16'.\"]}"),
                new KeyValuePair<int, string>(200, "")
            }), () =>
            {
                refused = new BillingConfigController().SetBillingConfiguration(new BillingConfigModel { BillingDay = 40000 });
                saved = new BillingConfigController().SetBillingConfiguration(new BillingConfigModel { BillingDay = 5 });
            });

            Assert.Equal(new[] { "POST /billing/billing-config", "POST /billing/billing-config" }, requests);
            var errors = (Dictionary<string, List<string>>)Assert.IsType<JsonResult>(refused).Data;
            Assert.Equal("Error converting value 40000 to type 'System.Int16'.", errors.Values.Single().Single());
            Assert.Equal("Index", ((RedirectToRouteResult)saved).RouteValues["action"]);
        }

        [Fact]
        public void An_empty_required_field_of_a_tax_rule_a_gateway_or_a_payment_is_refused_with_its_message()
        {
            var taxRule = new TaxRuleModel { TaxRate = 12.5m, IsExisting = "1" };
            var gateway = new GatewayModel { GatewayName = "Card gateway", GatewayUrl = "http://127.0.0.1:8091/" };
            var refused = new List<ValidationResult>();

            Validator.TryValidateObject(taxRule, new ValidationContext(taxRule), refused, true);
            Validator.TryValidateObject(gateway, new ValidationContext(gateway), refused, true);

            Assert.Equal(new[] { "Enter the tax rule name.", "Enter the customer id variable." }, refused.Select(r => r.ErrorMessage).ToArray());
            // a payment registered without its amount (the binder asks the property's required check for the message)
            var amount = (RequiredAttribute)typeof(RegisterPaymentModel).GetProperty("AmountToPay").GetCustomAttributes(typeof(RequiredAttribute), false).Single();
            Assert.Equal("Enter the amount.", amount.FormatErrorMessage("AmountToPay"));
        }
    }
}
