// Stand-in for a card payment gateway: the HTTP service the back end's card gateway (CardGateway) posts a payment
// to as form fields (the fields the "Card gateway" row of 030_billing.sql names: x_card_num, x_amount, x_trans_id,
// …) and that answers with form fields (x_response_code 1 when the card was charged, else its reason code and
// text). It keeps every request it receives in memory and charges nothing: it declines every card unless the
// program that hosts it sets Approve (a test's own call).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Linq;
using System.Threading;

namespace BRARENEX.Stubs.PaymentGateway
{
    public class PaymentGatewayStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly List<Charge> _charges = new List<Charge>();

        #endregion

        #region Constructor

        /// <summary>
        /// A gateway answering at the prefix (for example http://127.0.0.1:8091/).
        /// </summary>
        public PaymentGatewayStandIn(string prefix)
        {
            _listener.Prefixes.Add(prefix);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Whether cards are charged; false (the default) declines every one.
        /// </summary>
        public bool Approve { get; set; }

        /// <summary>
        /// The requests received, oldest first.
        /// </summary>
        public IList<Charge> Charges
        {
            get
            {
                lock (_charges)
                {
                    return _charges.ToArray();
                }
            }
        }

        #endregion

        #region Public Methods

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        #endregion

        #region Private Methods

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        /// <summary>
        /// Keeps the request's fields and answers it: charged (x_response_code 1) or declined (2, reason 2).
        /// </summary>
        private void Answer(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            var fields = body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .GroupBy(pair => WebUtility.UrlDecode(pair[0]))
                .ToDictionary(group => group.Key, group => group.Select(pair => pair.Length > 1 ? WebUtility.UrlDecode(pair[1]) : string.Empty).First());
            Charge charge;
            lock (_charges)
            {
                charge = new Charge
                {
                    TransactionId = (_charges.Count + 1).ToString(),
                    Fields = fields,
                    Approved = Approve
                };
                _charges.Add(charge);
            }

            var reply = charge.Approved
                ? "x_response_code=1&x_response_reason_code=1&x_response_reason_text=" + WebUtility.UrlEncode("This transaction has been approved.")
                : "x_response_code=2&x_response_reason_code=2&x_response_reason_text=" + WebUtility.UrlEncode("This transaction has been declined.");
            reply += "&x_trans_id=" + charge.TransactionId + "&x_amount=" + WebUtility.UrlEncode(fields.TryGetValue("x_amount", out var amount) ? amount : string.Empty);

            var bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "application/x-www-form-urlencoded";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        #endregion

        /// <summary>
        /// One request the gateway received: the fields posted, whether it charged the card and its transaction id.
        /// </summary>
        public class Charge
        {
            public string TransactionId { get; set; }
            public IDictionary<string, string> Fields { get; set; }
            public bool Approved { get; set; }
        }
    }
}
