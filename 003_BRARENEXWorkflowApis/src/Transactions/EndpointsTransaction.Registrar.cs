using System.Configuration;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos.Endoints;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.DomainTLDs;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The domain registrar's HTTP API (the RegistrarServiceUrl setting): each request is posted as
    /// JSON to the registrar's action and its JSON answer read back.
    /// </summary>
    public partial class EndpointsTransaction
    {
        #region Registrar

        public StatusDto AddDomainPrices(DomainTLDPriceDto priceDto)
        {
            return AskRegistrar<StatusDto>("tlds/add", new { Tld = priceDto.TLDName });
        }

        public StatusDto DeleteDomainTLD(DomainTLDs tld)
        {
            return AskRegistrar<StatusDto>("tlds/delete", new { Tld = tld.TLDName });
        }

        public DomainTLDPriceDto GetTLDPrices(string tld)
        {
            return AskRegistrar<DomainTLDPriceDto>("tlds/prices", new { Tld = tld });
        }

        public Task<NameComPromotionPriceResponseDto> GetPromotionsPrices(NameComPromotionPriceRequestDto requestDto)
        {
            return Task.Run(() => AskRegistrar<NameComPromotionPriceResponseDto>("promotions", requestDto));
        }

        /// <summary>
        /// Posts the request to the registrar's action and reads its answer.
        /// </summary>
        internal static T AskRegistrar<T>(string action, object request) where T : new()
        {
            var url = (ConfigurationManager.AppSettings["RegistrarServiceUrl"] ?? string.Empty).TrimEnd('/') + "/" + action;
            using (var client = new HttpClient())
            {
                var response = client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json")).Result;
                return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result) ?? new T();
            }
        }

        #endregion
    }
}
