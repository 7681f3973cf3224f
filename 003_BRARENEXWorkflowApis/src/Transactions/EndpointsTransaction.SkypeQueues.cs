using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        public SkypeEndpointDto GetEndpointByNumberAndCode(string endpointCode, string productCode)
        {
            if (productCode != ProductDto.FromSettings().Code)
            {
                return null;
            }
            using (var scope = new UnitOfWorkScope(true))
            {
                var endpoint = scope.Repository<SkypeEndpoint>().FirstOrDefault(e => e.UserName == endpointCode);
                return endpoint == null ? null : new SkypeEndpointDto
                {
                    ServerId = endpoint.ServerId,
                    SipDomain = endpoint.SipDomain,
                    UserName = endpoint.UserName,
                    DisplayName = endpoint.DisplayName,
                    Modality = endpoint.Modality,
                    Number = endpoint.UserName + "@" + endpoint.SipDomain
                };
            }
        }
    }
}
