using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Xml.Linq;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The domain registrar's reseller interface (interface.asp at the RegistrarServiceUrl setting):
    /// a request's parameters are sent with the command's name and the registrar's XML answer read
    /// back; an answer with an error section is a refusal.
    /// </summary>
    public partial class EndpointsTransaction
    {
        #region Domain registration

        /// <summary>
        /// The names found free (the answer's DomainN whose RRPCodeN is 210) as the result.
        /// </summary>
        public ResponseDto CheckDomain(RequestDto request)
        {
            var response = AskInterface("Check", request);
            var free = response.PropertyCollection.Where(p => p.Key.StartsWith("Domain") && p.Key != "DomainCount"
                                                             && response.PropertyCollection.TryGetValue("RRPCode" + p.Key.Substring(6), out var code) && code == "210")
                .Select(p => p.Value).ToList();
            response.ResultCollection = free;
            return response;
        }

        public ResponseDto RegisterDomain(RequestDto request) => AskInterface("Purchase", request);

        public ResponseDto AddDomain(RequestDto request) => AskInterface("GetDomainInfo", request);

        public ResponseDto DeleteRegisteredDomain(RequestDto request) => AskInterface("DeleteRegistration", request);

        public ResponseDto GetDomainLockStatus(RequestDto request) => AskInterface("GetRegLock", request);

        public ResponseDto SetDomainLockStatus(RequestDto request) => AskInterface("SetRegLock", request);

        public ResponseDto RenewServices(RequestDto request) => AskInterface("Extend", request);

        public ResponseDto GetOrderStatus(RequestDto request)
        {
            var response = AskInterface("GetOrderDetail", request);
            response.OrderCollection = response.PropertyCollection;
            return response;
        }

        public ResponseDto PurchaseService(RequestDto request) => AskInterface("PurchaseServices", request);

        public ResponseDto EnableEnomPrivacy(RequestDto request) => AskInterface("PurchaseServices", request);

        public ResponseDto SetDomainPassword(RequestDto request) => AskInterface("SetPassword", request);

        public ResponseDto ChangeNameServer(RequestDto request) => AskInterface("ModifyNS", request);

        public ResponseDto GetWPPSInfo(RequestDto request) => AskInterface("GetWPPSInfo", request);

        /// <summary>
        /// Sends the transfer command the request names.
        /// </summary>
        public ResponseDto TransferDomain(RequestDto request) => AskInterface(null, request);

        public ResponseDto GetWhoisInfo(RequestDto request) => AskInterface("GetContacts", request);

        public ResponseDto GetAllDomainsUnderAnAccount(RequestDto request) => AskInterface("GetDomains", request);

        public ResponseDto EmailEppKeyToRegistrant(RequestDto request) => AskInterface("SynchAuthInfo", request);

        public ResponseDto ChangeContacts(RequestDto request) => AskInterface("Contacts", request);

        public ResponseDto ExtendDuration(RequestDto request) => AskInterface("Extend", request);

        /// <summary>
        /// Sends the command with the request's parameters. The answer's values are its properties
        /// (a section with values of its own as JSON of the section); the registrar's text is the
        /// result, or its errors when it refused.
        /// </summary>
        private static ResponseDto AskInterface(string command, RequestDto request)
        {
            var url = (ConfigurationManager.AppSettings["RegistrarServiceUrl"] ?? string.Empty).TrimEnd('/') + "/interface.asp?Command="
                      + WebUtility.UrlEncode(command ?? request.PropertyCollection["Command"]);
            foreach (var parameter in request.PropertyCollection.Where(p => p.Key != "Command"))
            {
                url += "&" + parameter.Key + "=" + WebUtility.UrlEncode(parameter.Value ?? string.Empty);
            }
            XDocument answer;
            using (var client = new HttpClient())
            {
                answer = XDocument.Parse(client.GetStringAsync(url).Result);
            }
            var response = new ResponseDto();
            var errors = answer.Root.Elements().FirstOrDefault(e => e.Name.LocalName.EndsWith(".ErrorInfo"));
            if (errors != null)
            {
                response.ErrorCollection = errors.Elements().Select(e => e.Value).ToList();
                return response;
            }
            foreach (var element in answer.Root.Descendants())
            {
                if (!response.PropertyCollection.ContainsKey(element.Name.LocalName))
                {
                    response.PropertyCollection[element.Name.LocalName] = element.HasElements ? JsonConvert.SerializeXNode(element) : element.Value;
                }
            }
            response.ResultCollection.Add((string)answer.Root.Element("RRPText") ?? "Command completed successfully");
            return response;
        }

        #endregion
    }
}
