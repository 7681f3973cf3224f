// Stand-in for the domain registrars' HTTP APIs the back end calls (the RegistrarServiceUrl setting): the eNom
// reseller interface (GET interface.asp?UID=..&PW=..&Command=..; XML answers, an error as a <Command.ErrorInfo>
// section) that checks, registers, renews, locks and deletes domains, changes their name servers, contacts and
// password, emails their EPP key to the registrant and orders incoming transfers, and the JSON price API (POST
// tlds/add, tlds/delete, tlds/prices, promotions) that prices the TLDs it sells. It keeps the TLDs with their
// prices and promotions, the registry's domains (account, years, EPP key, lock, name servers, contacts) and the
// transfer orders in memory and answers from them (a domain is registered only under a TLD it sells); the EPP key's mail goes to the SMTP server of the SmtpPort
// setting on this machine where its host has one. A TLD's price and promotions are what the program hosting it sets (none: 0 and no promotion).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Stubs.RegistrarService
{
    public class RegistrarServiceStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private readonly Dictionary<string, double> _tlds = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, double[]> _promotions = new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Domain> _domains = new Dictionary<string, Domain>(StringComparer.OrdinalIgnoreCase);
        private readonly List<TransferOrder> _transfers = new List<TransferOrder>();

        #endregion

        #region Nested Types

        /// <summary>
        /// A domain of the registry: the account holding it, its years and its EPP (auth) key.
        /// </summary>
        public class Domain
        {
            public string Name { get; set; }
            public string Account { get; set; }
            public int Years { get; set; }
            public string EppKey { get; set; }
            public bool Locked { get; set; }
            public string Password { get; set; }
            public List<string> NameServers { get; set; } = new List<string>();

            /// <summary>
            /// The contacts (Registrant, Admin, Tech, AuxBilling), each its fields by name.
            /// </summary>
            public Dictionary<string, Dictionary<string, string>> Contacts { get; set; } = new Dictionary<string, Dictionary<string, string>>();

            /// <summary>
            /// The addresses the EPP key was emailed to.
            /// </summary>
            public List<string> EppKeyEmailedTo { get; set; } = new List<string>();
        }

        /// <summary>
        /// An incoming transfer ordered by an account, and how it ended.
        /// </summary>
        public class TransferOrder
        {
            public int OrderId { get; set; }
            public string Domain { get; set; }
            public string Account { get; set; }
            public string Status { get; set; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// A registrar answering at the prefix (for example http://127.0.0.1:8093/).
        /// </summary>
        public RegistrarServiceStandIn(string prefix)
        {
            _listener.Prefixes.Add(prefix);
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

        /// <summary>
        /// The registrar's price of one year's registration under the TLD.
        /// </summary>
        public void SetPrice(string tld, double price)
        {
            lock (_lock) _tlds[tld.TrimStart('.')] = price;
        }

        /// <summary>
        /// The TLD's promotion prices (registration, transfer, restore) in thousandths.
        /// </summary>
        public void SetPromotion(string tld, double registration, double transfer, double restore)
        {
            lock (_lock) _promotions[tld.TrimStart('.')] = new[] { registration, transfer, restore };
        }

        public IList<string> Tlds
        {
            get { lock (_lock) return _tlds.Keys.ToList(); }
        }

        public Domain GetDomain(string name)
        {
            lock (_lock) return _domains.TryGetValue(name, out var domain) ? domain : null;
        }

        public IList<TransferOrder> Transfers
        {
            get { lock (_lock) return _transfers.ToList(); }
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

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Trim('/');
            string answer, type;
            if (path.Equals("interface.asp", StringComparison.OrdinalIgnoreCase))
            {
                answer = Interface(context.Request.QueryString);
                type = "text/xml";
            }
            else
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                lock (_lock)
                {
                    answer = JsonConvert.SerializeObject(PriceApi(path, string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body)));
                }
                type = "application/json";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = type;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The JSON price API.
        /// </summary>
        private object PriceApi(string action, JObject request)
        {
            string tld = ((string)request["Tld"] ?? string.Empty).TrimStart('.');
            switch (action)
            {
                case "tlds/add":
                    if (!_tlds.ContainsKey(tld))
                    {
                        _tlds[tld] = 0;
                    }
                    return new { Message = "The TLD " + tld + " is priced." };
                case "tlds/delete":
                    return new { Message = _tlds.Remove(tld) ? "The TLD " + tld + " is no longer priced." : "The TLD " + tld + " is not priced." };
                case "tlds/prices":
                    return _tlds.TryGetValue(tld, out var price)
                        ? (object)new { TLDName = tld, Year = 1, Price = price }
                        : new { TLDName = tld, Year = 1, Price = 0, Message = "The TLD " + tld + " is not priced." };
                case "promotions":
                    var results = new List<object>();
                    foreach (var filter in request["FilterByPricingArray"] ?? new JArray())
                    {
                        string filterTld = ((string)filter["Tld"] ?? string.Empty).TrimStart('.');
                        results.Add(new
                        {
                            Prices = _promotions.TryGetValue(filterTld, out var promotion)
                                ? new[] { new { Tld = filterTld, RegistrationPricingClassPrice = promotion[0], TransferPricingClassPrice = promotion[1], RestorePricingClassPrice = promotion[2] } }
                                : new object[0]
                        });
                    }
                    return new { PromotionsFilterResult = results };
                default:
                    return new { Message = "Unknown action " + action + "." };
            }
        }

        /// <summary>
        /// The eNom-style reseller interface: one command a request.
        /// </summary>
        private string Interface(System.Collections.Specialized.NameValueCollection query)
        {
            string command = query["Command"] ?? string.Empty;
            string account = query["UID"] ?? string.Empty;
            string domainName = (query["SLD"] ?? query["SLD1"] ?? string.Empty) + "." + (query["TLD"] ?? query["TLD1"] ?? string.Empty).TrimStart('.');
            lock (_lock)
            {
                switch (command.ToLowerInvariant())
                {
                    case "purchase":
                        if (_domains.ContainsKey(domainName))
                        {
                            return Error(command, "Domain name not available");
                        }
                        if (!_tlds.ContainsKey(domainName.Substring(domainName.IndexOf('.') + 1)))
                        {
                            return Error(command, "The TLD of " + domainName + " is not sold");
                        }
                        int years = int.TryParse(query["NumYears"], out var n) && n > 0 ? n : 1;
                        _domains[domainName] = new Domain { Name = domainName, Account = account, Years = years, EppKey = Guid.NewGuid().ToString("N").Substring(0, 12) };
                        SetContacts(_domains[domainName], query);
                        _domains[domainName].NameServers = Enumerable.Range(1, 12).Select(index => query["NS" + index]).Where(server => !string.IsNullOrEmpty(server)).ToList();
                        return Response(command, "<RRPCode>200</RRPCode><RRPText>Command completed successfully</RRPText><OrderID>" + (_domains.Count + 1000) + "</OrderID>");
                    case "getdomaininfo":
                        if (!_domains.TryGetValue(domainName, out var info) || info.Account != account)
                        {
                            return Error(command, "The domain " + domainName + " is not held by this account");
                        }
                        return Response(command, "<GetDomainInfo><domainname>" + SecurityElement.Escape(info.Name) + "</domainname><expiration>" + info.Years
                                                 + " years</expiration><AuthInfo>" + SecurityElement.Escape(info.EppKey) + "</AuthInfo></GetDomainInfo>");
                    case "check":
                        var names = (query["TLD"] ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(t => query["SLD"] + "." + t.Trim().TrimStart('.')).ToList();
                        return Response(command, string.Concat(names.Select((name, index) => "<Domain" + (index + 1) + ">" + SecurityElement.Escape(name) + "</Domain" + (index + 1) + "><RRPCode" + (index + 1) + ">"
                                                                                     + (_domains.ContainsKey(name) ? "211" : "210") + "</RRPCode" + (index + 1) + ">"))
                                                 + "<DomainCount>" + names.Count + "</DomainCount>");
                    case "extend":
                    case "getreglock":
                    case "setreglock":
                    case "modifyns":
                    case "getcontacts":
                    case "contacts":
                    case "synchauthinfo":
                    case "setpassword":
                    case "deleteregistration":
                        if (query["DomainName"] != null)
                        {
                            domainName = query["DomainName"];
                        }
                        if (!_domains.TryGetValue(domainName, out var domain) || domain.Account != account)
                        {
                            return Error(command, "The domain " + domainName + " is not held by this account");
                        }
                        return Response(command, Manage(command.ToLowerInvariant(), domain, query));
                    case "tp_createorder":
                        var order = new TransferOrder { OrderId = _transfers.Count + 1, Domain = domainName, Account = account };
                        if (!_domains.TryGetValue(domainName, out var held))
                        {
                            return Error(command, "The domain " + domainName + " is not registered");
                        }
                        if (held.Account == account)
                        {
                            return Error(command, "The domain " + domainName + " is already held by this account");
                        }
                        if (held.EppKey != query["AuthInfo1"])
                        {
                            order.Status = "Cancelled: invalid EPP key";
                        }
                        else
                        {
                            held.Account = account;
                            held.EppKey = Guid.NewGuid().ToString("N").Substring(0, 12);
                            order.Status = "Completed";
                        }
                        _transfers.Add(order);
                        return Response(command, TransferOrderXml(order));
                    case "tp_getorder":
                        var found = _transfers.FirstOrDefault(t => t.OrderId.ToString() == query["TransferOrderID"] && t.Account == account);
                        return found == null ? Error(command, "Transfer order not found") : Response(command, TransferOrderXml(found));
                    default:
                        return Error(command, "Unknown command");
                }
            }
        }

        /// <summary>
        /// A command on a domain the account holds: renewal, lock, name servers, contacts, password, the
        /// EPP key emailed to the registrant, deletion.
        /// </summary>
        private string Manage(string command, Domain domain, System.Collections.Specialized.NameValueCollection query)
        {
            switch (command)
            {
                case "extend":
                    domain.Years += int.TryParse(query["NumYears"] ?? query["NumYear"], out var years) && years > 0 ? years : 1;
                    return "<RRPText>Command completed successfully</RRPText><Extension>successful</Extension><expiration>" + domain.Years + " years</expiration>";
                case "getreglock":
                    return "<reg-lock>" + (domain.Locked ? 1 : 0) + "</reg-lock>";
                case "setreglock":
                    domain.Locked = query["Lock"] == "1";
                    return "<RegistrarLock>" + (domain.Locked ? "ACTIVE" : "REGISTRAR-LOCK") + "</RegistrarLock>";
                case "modifyns":
                    domain.NameServers = Enumerable.Range(1, 12).Select(index => query["NS" + index]).Where(server => !string.IsNullOrEmpty(server)).ToList();
                    return "<RRPText>Command completed successfully</RRPText>";
                case "getcontacts":
                    return "<GetContacts>" + string.Concat(domain.Contacts.Select(c => "<" + ContactSection(c.Key) + ">" + string.Concat(c.Value.Select(f => "<" + f.Key + ">" + SecurityElement.Escape(f.Value) + "</" + f.Key + ">")) + "</" + ContactSection(c.Key) + ">")) + "</GetContacts>";
                case "contacts":
                    SetContacts(domain, query);
                    return "<RRPText>Command completed successfully</RRPText>";
                case "setpassword":
                    domain.Password = query["NewDomainPassword"];
                    return "<RRPText>Command completed successfully</RRPText>";
                case "synchauthinfo":
                    var to = domain.Contacts.TryGetValue("Registrant", out var registrant) && registrant.TryGetValue("EmailAddress", out var address) ? address : null;
                    if (string.IsNullOrEmpty(to))
                    {
                        return "<RRPText>The registrant has no email address</RRPText>";
                    }
                    domain.EppKeyEmailedTo.Add(to);
                    SendEppKey(domain, to);
                    return "<RRPText>The EPP key was emailed to the registrant</RRPText>";
                default:
                    _domains.Remove(domain.Name);
                    return "<RRPText>Command completed successfully</RRPText><DomainDeleted>True</DomainDeleted>";
            }
        }

        /// <summary>
        /// Keeps each contact the request gives (its fields named Registrant..., Admin..., Tech..., AuxBilling...).
        /// </summary>
        private static void SetContacts(Domain domain, System.Collections.Specialized.NameValueCollection query)
        {
            foreach (var type in new[] { "Registrant", "Admin", "Tech", "AuxBilling" })
            {
                var fields = query.AllKeys.Where(k => k != null && k.StartsWith(type) && !string.IsNullOrEmpty(query[k]) && k != "RegistrantUserID")
                    .ToDictionary(k => ContactField(k.Substring(type.Length)), k => query[k]);
                if (fields.Count > 0)
                {
                    domain.Contacts[type] = fields;
                }
            }
        }

        /// <summary>
        /// A contact's section in the answer (Registrant, Administration, Technical, AuxBilling).
        /// </summary>
        private static string ContactSection(string type)
        {
            return type == "Admin" ? "Administration" : type == "Tech" ? "Technical" : type;
        }

        /// <summary>
        /// A contact's field as the registrar answers it (FName, LName, Organization; the others as asked).
        /// </summary>
        private static string ContactField(string field)
        {
            return field == "FirstName" ? "FName" : field == "LastName" ? "LName" : field == "OrganizationName" ? "Organization" : field;
        }

        /// <summary>
        /// Mails the EPP key to the registrant through the SMTP server of the SmtpPort setting on this
        /// machine, where the program hosting the stand-in has one.
        /// </summary>
        private static void SendEppKey(Domain domain, string to)
        {
            var port = System.Configuration.ConfigurationManager.AppSettings["SmtpPort"];
            if (string.IsNullOrEmpty(port))
            {
                return;
            }
            using (var client = new System.Net.Mail.SmtpClient("127.0.0.1", int.Parse(port)))
            {
                client.Send("registrar@localhost", to, "The EPP key of " + domain.Name, "The EPP (transfer) key of " + domain.Name + " is " + domain.EppKey + ".");
            }
        }

        private static string TransferOrderXml(TransferOrder order)
        {
            return "<transferorder><transferorderid>" + order.OrderId + "</transferorderid><sld>" + SecurityElement.Escape(order.Domain)
                   + "</sld><statusdesc>" + SecurityElement.Escape(order.Status) + "</statusdesc></transferorder>";
        }

        private static string Response(string command, string content)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><interface-response><Command>" + SecurityElement.Escape(command.ToUpperInvariant()) + "</Command>"
                   + content + "<ErrCount>0</ErrCount><Done>true</Done></interface-response>";
        }

        private static string Error(string command, string text)
        {
            string section = SecurityElement.Escape(command) + ".ErrorInfo";
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><interface-response><Command>" + SecurityElement.Escape(command.ToUpperInvariant()) + "</Command><"
                   + section + "><Err1>" + SecurityElement.Escape(text) + "</Err1></" + section + "><ErrCount>1</ErrCount><errors><Err1>" + SecurityElement.Escape(text)
                   + "</Err1></errors><Done>true</Done></interface-response>";
        }

        #endregion
    }
}
