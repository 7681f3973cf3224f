using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Models.Types;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        /// <summary>
        /// Federates the domain on the server of the endpoint's role.
        /// </summary>
        public StatusDto InitAddFederatedSipDomain(SkypeFederatedDomainPDto domainDetails, ServerEndpoint endpoint)
        {
            using (var skype = GetSkypeEndpoint(endpoint.ApiServerRoleId))
            {
                return ToSkypeStatus(skype.AddFederatedSipDomain(domainDetails), StatusEnum.Backend_OperationFailed);
            }
        }

        /// <summary>
        /// Ends the domain's federation on the server of the endpoint's role; a domain the server does not
        /// hold is not acceptable (HttpRequest_NotAcceptable).
        /// </summary>
        public StatusDto InitDeleteFederatedSipDomain(string domainName, ServerEndpoint endpoint)
        {
            using (var skype = GetSkypeEndpoint(endpoint.ApiServerRoleId))
            {
                return ToSkypeStatus(skype.DeleteFederatedSipDomain(new SkypeFederatedDomainPDto { Domain = domainName }), StatusEnum.HttpRequest_NotAcceptable);
            }
        }

        private static StatusDto ToSkypeStatus(StatusPDto answer, StatusEnum refused)
        {
            var succeeded = answer != null && answer.IsSucceed;
            return new StatusDto
            {
                ServiceProvider = "Skype",
                StatusId = (int)(succeeded ? StatusEnum.Backend_OperationSuccess : refused),
                IsSuccess = succeeded,
                Message = answer?.StatusMessage
            };
        }
    }
}
