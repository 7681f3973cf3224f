using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.Payments;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Gateways
{
    /// <summary>
    /// A card gateway that takes a payment as form fields and answers with form fields: each value of the payment
    /// is posted under the field name the gateway's settings give it (CustomerId, CreditCardNo, Amount, …), and the
    /// reply's response field (the panel form's Response, else ResponseSuccessKeyParameter) holds the approval code
    /// (the form's ResponseApproval, else CodeforResponseSuccess) when the card was charged.
    /// </summary>
    public class CardGateway : GatewaysBase
    {
        #region Fields

        private readonly GatewayDto _gateway;

        /// <summary>
        /// The payment of the request being built, which the reply is read against.
        /// </summary>
        private PaymentDto _payment;

        #endregion

        public CardGateway(GatewayDto gateway)
        {
            _gateway = gateway;
        }

        #region Request

        protected override void InitializeRefund()
        {
            _payment = null;
        }

        protected override string Package(PaymentDto paymentDto)
        {
            _payment = paymentDto;
            var fields = new List<KeyValuePair<string, string>>();
            Add(fields, _gateway.CustomerId, Convert.ToString(paymentDto.UserId, CultureInfo.InvariantCulture));
            Add(fields, _gateway.FirstName, paymentDto.FirstName);
            Add(fields, _gateway.LastName, paymentDto.LastName);
            Add(fields, _gateway.CreditCardNo, paymentDto.CreditCardNo);
            Add(fields, _gateway.CreditCardType, paymentDto.CreditCardType);
            Add(fields, _gateway.ExpDate, ExpiryDate(paymentDto));
            Add(fields, _gateway.ExpiryMonth, paymentDto.Month > 0 ? paymentDto.Month.ToString("00", CultureInfo.InvariantCulture) : null);
            Add(fields, _gateway.ExpiryYear, paymentDto.Year > 0 ? paymentDto.Year.ToString(CultureInfo.InvariantCulture) : null);
            Add(fields, _gateway.CVV2, paymentDto.Cvv2);
            Add(fields, _gateway.BillingAddress, paymentDto.BillingAddress1);
            Add(fields, _gateway.BillingCity, paymentDto.BillingCity);
            Add(fields, _gateway.BillingState, paymentDto.State);
            Add(fields, _gateway.BillingCountry, paymentDto.CountryName);
            Add(fields, _gateway.ZipCode, paymentDto.ZipCode);
            Add(fields, _gateway.BillingPhone, paymentDto.BillingPhone);
            Add(fields, _gateway.BillingFax, paymentDto.BillingFax);
            Add(fields, _gateway.BillingEmail, paymentDto.BillingEmail);
            Add(fields, _gateway.Amount, Amount(paymentDto.GatewayAmount));
            Add(fields, _gateway.CurrencyCode, paymentDto.CurrencyCode);
            Add(fields, _gateway.TransactionId, paymentDto.ID);
            Add(fields, _gateway.ItemName, "Payment of " + (paymentDto.UserName ?? paymentDto.LoginName));
            Add(fields, _gateway.Description, "Payment of " + (paymentDto.UserName ?? paymentDto.LoginName));
            foreach (var variable in paymentDto.GatewayVariables ?? new List<GatewayCustomVariablePostDto>())
            {
                Add(fields, variable.FieldName, variable.FieldValue);
            }
            return string.Join("&", fields.Select(f => f.Key + "=" + WebUtility.UrlEncode(f.Value)));
        }

        /// <summary>
        /// The gateway account's own variables that go with every request (its login, its key), as "&amp;name=value".
        /// </summary>
        protected override string GatewaySpecificRequestAdditions(GatewayConfigVariablesDto ogatewayConfigVariables)
        {
            var variables = ogatewayConfigVariables?.GatewayConfVariables ?? new List<GatewayConfigVariableDto>();
            return string.Concat(variables.Where(v => v.IsPost && !string.IsNullOrEmpty(v.VariableName))
                .Select(v => "&" + v.VariableName + "=" + WebUtility.UrlEncode(v.VariableValue ?? string.Empty)));
        }

        /// <summary>
        /// The request's form text, for a browser to post to an HTML gateway.
        /// </summary>
        public string RequestString(PaymentDto paymentDto)
        {
            return Package(paymentDto) + GatewaySpecificRequestAdditions(paymentDto.GatewayConfigVariables);
        }

        #endregion

        #region Reply

        /// <summary>
        /// Reads the gateway's reply (form fields): Result is "approved" when the success field holds the success
        /// code and "declined" otherwise (a reply without the field too), with the gateway's error code and text;
        /// TransactionKey is the gateway's id of the transaction.
        /// </summary>
        public override PaymentDto ParseResponse(string parameters, string response = "")
        {
            var fields = Fields(parameters);
            var parsed = new GatewaysResponseDto
            {
                Result = Field(fields, _gateway.Response ?? _gateway.ResponseSuccessKeyParameter),
                ErrorCode = Field(fields, _gateway.ErrorCodeKeyParameter)
            };
            var payment = _payment ?? new PaymentDto();
            payment.GatewayResponse = string.IsNullOrEmpty(response) ? parameters : response;
            payment.Result = parsed.Result != null && parsed.Result == (_gateway.ResponseApproval ?? _gateway.CodeforResponseSuccess) ? "approved" : "declined";
            payment.IsSuccess = payment.Result == "approved";
            payment.ErrorCode = payment.IsSuccess ? null : parsed.ErrorCode;
            payment.Message = payment.IsSuccess ? null : Field(fields, _gateway.ErrorDescriptionKeyParameter);
            payment.TransactionKey = Field(fields, _gateway.TransactionId) ?? payment.ID;
            return payment;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Form text ("key=value" pairs joined by '&amp;', values URL-encoded) as its fields.
        /// </summary>
        public static IList<KeyValuePair<string, string>> Fields(string form)
        {
            return (form ?? string.Empty).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair =>
                {
                    var separator = pair.IndexOf('=');
                    return separator < 0
                        ? new KeyValuePair<string, string>(WebUtility.UrlDecode(pair), string.Empty)
                        : new KeyValuePair<string, string>(WebUtility.UrlDecode(pair.Substring(0, separator)), WebUtility.UrlDecode(pair.Substring(separator + 1)));
                }).ToList();
        }

        private static string Field(IEnumerable<KeyValuePair<string, string>> fields, string name)
        {
            return fields.Where(f => f.Key == name).Select(f => f.Value).FirstOrDefault();
        }

        private static void Add(List<KeyValuePair<string, string>> fields, string name, string value)
        {
            if (!string.IsNullOrEmpty(name) && value != null)
            {
                fields.Add(new KeyValuePair<string, string>(name, value));
            }
        }

        /// <summary>
        /// The amount as the gateway takes it: multiplied by its multiplier (cents for 100) and with its decimal
        /// places.
        /// </summary>
        private string Amount(decimal amount)
        {
            var value = _gateway.AmountMultiplier > 0 ? amount * _gateway.AmountMultiplier : amount;
            return Math.Round(value, _gateway.DecimalPosition, MidpointRounding.AwayFromZero)
                .ToString("F" + _gateway.DecimalPosition, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The card's expiry in the gateway's format (MMYY, YYMM, MM-YY, MM/YY, MMYYYY, MM-YYYY or MM/YYYY); none when
        /// the payment gives no month.
        /// </summary>
        private string ExpiryDate(PaymentDto paymentDto)
        {
            if (paymentDto.Month <= 0)
            {
                return null;
            }

            var month = paymentDto.Month.ToString("00", CultureInfo.InvariantCulture);
            var year = paymentDto.Year.ToString("0000", CultureInfo.InvariantCulture);
            return (_gateway.ExpDateFormat ?? "MMYY").Replace("YYYY", year).Replace("YY", year.Substring(2)).Replace("MM", month);
        }

        #endregion
    }
}
