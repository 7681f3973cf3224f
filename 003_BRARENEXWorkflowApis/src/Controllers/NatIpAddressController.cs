using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.NatIpAddress;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Constants;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Represents a controller of NAT IP Address.
    /// </summary>
    [ValidateRights, RoutePrefix("panel-conf/nat-ip-addresses")]
    public class NatIpAddressController : BaseController
    {
        #region private-members

        /// <summary>
        /// Every request for NAT IP addresses under "panel-conf/nat-ip-addresses" is passed to this
        /// transaction together with the caller's ApiUserId.
        /// </summary>
        private readonly INatIpAddressTransaction _natIpAddressTransaction;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes all members of <see cref="NatIpAddressController"/>.
        /// </summary>
        /// <param name="natIpAddressTransaction"> Instance of the <see cref="INatIpAddressTransaction"/>.</param>
        public NatIpAddressController
            (
            INatIpAddressTransaction natIpAddressTransaction)
        {
            // Rights are checked by the class-level ValidateRights before any action reaches this
            // transaction.
            _natIpAddressTransaction = natIpAddressTransaction;
        }

        #endregion
        #region REST methods

        /// <summary>
        /// Posts new <see cref="NatIpAddressDto"/> into the Nat Ip Addresss.
        /// </summary>
        /// <param name="input">Instance of the <see cref="NatIpAddressDto"/>.</param>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        [HttpPost, Route("")]
        [Audit(TableNames.NatIpAddresss, nameof(AddNatIpAddress), "", "input.ServerId"), ValidateModel]
        public HttpResponseMessage AddNatIpAddress(NatIpAddressDto input) => PerformOperation(() => _natIpAddressTransaction.AddNatIpAddress(input));        
        

        /// <summary>
        /// Deletes the Nat Ip Address.
        /// </summary>
        /// <param name="natId">Id of the <see cref="NatIpAddressDto"/>.</param>
        /// <returns>The <see cref="HttpResponseMessage"/>.</returns>
        [HttpDelete, Route("{natId:int:min(1)}"), Audit(TableNames.NatIpAddresss, nameof(DeleteNatIpAddress), "natId", "")]
        public HttpResponseMessage DeleteNatIpAddress(int natId) => PerformOperation(() => _natIpAddressTransaction.DeleteNatIpAddress(natId, ApiUserId));

        /// <summary>
        /// Returns list of Nat Ip Addresses along with the pagination based on conditions.
        /// </summary>
        /// <param name="searchDto">Instance of the <see cref="NatIpAddressSearchDto"/>.</param>
        /// <returns>The <see cref="HttpResponseMessage"/>.</returns>
        [HttpGet, Route(""), ValidateModel]
        public HttpResponseMessage GetAllNatIpAddresses([FromUri]NatIpAddressSearchDto searchDto) => PerformOperation(() => _natIpAddressTransaction.GetAllNatIpAddresses(searchDto));
        #endregion
    }
}
