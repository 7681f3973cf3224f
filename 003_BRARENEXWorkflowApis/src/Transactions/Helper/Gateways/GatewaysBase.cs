/*
 * Prepares a payment for an external gateway, posts it as a form body, and leaves parsing of the
 * reply to subclasses. ConstructRequest copies credentials, URL, post method and response-key
 * settings from the gateway record onto the PaymentDto. SendRequest reads the URL, post method and
 * config variables set there, so ConstructRequest must run first. The request string is Package
 * output followed by the subclass's additions, and PostRequest returns the raw response text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Http;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.Payments;
using System.Web;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Gateways
{
    public abstract partial class GatewaysBase
    {
        /// <summary>
        /// Mutates and returns the same PaymentDto instance, giving it a fresh GUID as ID on every
        /// call.
        /// </summary>
        public PaymentDto ConstructRequest(PaymentDto paymentDto, GatewayDto gatewaydetail, GatewayConfigVariablesDto gatewayConfigVariables)
        {
            InitializeRefund();
            //Constructing Gateway Specific RequestDto Object values
            paymentDto.ID = Guid.NewGuid().ToString();
            paymentDto.GatewayUsername = gatewaydetail.APIUserName;
            paymentDto.GatewayPassword = gatewaydetail.APIPassword;
            paymentDto.GatewaySharedSecret = gatewaydetail.SharedSecret;
            // Requires CreditCardNo to have at least four characters, otherwise Substring throws;
            // for "4111111111111111" this yields "1111".
            paymentDto.CardLastFourDigits = paymentDto.CreditCardNo.Substring((paymentDto.CreditCardNo.Length - 4), 4);
            paymentDto.GatewayOperationType = paymentDto.OperationType;

            //Link Gateway Specific Details
            paymentDto.GatewayName = gatewaydetail.GatewayName;
            paymentDto.GatewayUrl = gatewaydetail.GatewayUrl;
            paymentDto.GatewayPostMethod = gatewaydetail.RequestPostMethod;
            paymentDto.GatewayId = gatewaydetail.GatewayId;
            paymentDto.GatewayCodeForResponseSuccess = gatewaydetail.CodeforResponseSuccess;
            paymentDto.GatewayResponseSuccessKeyParameter = gatewaydetail.ResponseSuccessKeyParameter;
            paymentDto.GatewayErrorCodeKeyParameter = gatewaydetail.ErrorCodeKeyParameter;
            paymentDto.GatewayErrorDescriptionKeyParameter = gatewaydetail.ErrorDescriptionKeyParameter;
            paymentDto.GatewayConfigVariables = gatewayConfigVariables;

            return paymentDto;
        }

        public string SendRequest(ref PaymentDto paymentDto)
        {
            //Constructing Request Parameters
            string requestString = Package(paymentDto);

            //Appending Gateway specific Request Parameters
            string gatewaySpecificRequestAdditions = GatewaySpecificRequestAdditions(paymentDto.GatewayConfigVariables);
            // The subclass additions are appended without a separator, so they must carry their
            // own leading '&' if the package string doesn't end with one.
            requestString = requestString + gatewaySpecificRequestAdditions;
            // The ref parameter is never reassigned here, so callers see only what Package or the
            // additions may change on the object.
            return PostRequest(paymentDto.GatewayUrl, requestString, paymentDto.GatewayPostMethod);
        }
        /// <summary>
        /// Subclasses turn the raw gateway reply, as returned by SendRequest, back into a
        /// PaymentDto.
        /// </summary>
        public abstract PaymentDto ParseResponse(string parameters, string response = "");
        protected abstract string GatewaySpecificRequestAdditions(GatewayConfigVariablesDto ogatewayConfigVariables);

        private string PostRequest(string url, string requestString, string postMethod)
        {
            // Only the exact word HTTPS, in any case, takes the re-encoding branch; any other
            // value, including null, posts the string unchanged.
            if (string.Equals(postMethod, "HTTPS", StringComparison.OrdinalIgnoreCase))
            {
                // ServicePointManager is process-wide, so this forces TLS 1.2 for every later
                // request in the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var oWebRequest = (HttpWebRequest)WebRequest.Create(url);
                oWebRequest.Method = "POST";
                oWebRequest.Proxy = null;

                var bodyValues = new List<KeyValuePair<string, string>>();
                foreach (var param in requestString.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var separatorIndex = param.IndexOf('=');
                    var key = separatorIndex < 0 ? param : param.Substring(0, separatorIndex);
                    var value = separatorIndex < 0 ? string.Empty : param.Substring(separatorIndex + 1);
                    // Pairs with an empty or absent value are dropped: "a=1&b=&c" sends only a=1.
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Values are decoded first because FormUrlEncodedContent encodes them
                        // again; without this, "%20" would be sent as "%2520".
                        bodyValues.Add(new KeyValuePair<string, string>(key, HttpUtility.UrlDecode(value)));
                    }
                }

                var formContent = new FormUrlEncodedContent(bodyValues);
                byte[] data = formContent.ReadAsByteArrayAsync().Result;
                // Timeout is in milliseconds, giving the gateway 50 seconds.
                oWebRequest.Timeout = 50000;
                oWebRequest.ContentType = "application/x-www-form-urlencoded";
                oWebRequest.ContentLength = data.Length;
                oWebRequest.KeepAlive = false;
                var requestStream = oWebRequest.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Close();
                // GetResponse throws a WebException for error status codes, so failures propagate
                // to the caller rather than returning text.
                var webResponse = oWebRequest.GetResponse();
                var streamReader = new StreamReader(webResponse.GetResponseStream());
                var sResponse = streamReader.ReadToEnd();
                streamReader.Close();
                return sResponse;
            }
            else
            {
                var oWebRequest = (HttpWebRequest)WebRequest.Create(url);
                oWebRequest.Proxy = null;
                oWebRequest.Method = "POST";

                // This branch keeps empty parameters and any existing encoding exactly as Package
                // produced them.
                byte[] data = Encoding.UTF8.GetBytes(requestString);
                oWebRequest.ContentType = "application/x-www-form-urlencoded";
                oWebRequest.ContentLength = data.Length;
                var requestStream = oWebRequest.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Close();

                var webResponse = oWebRequest.GetResponse();
                var streamReader = new StreamReader(webResponse.GetResponseStream());
                var sResponse = streamReader.ReadToEnd();
                streamReader.Close();
                return sResponse;
            }
        }
    }
}
