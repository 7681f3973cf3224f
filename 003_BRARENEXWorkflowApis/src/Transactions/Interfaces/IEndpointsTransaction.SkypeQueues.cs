using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The Skype endpoints that take a response queue's calls.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// The endpoint of that code (its user name) with its number (its SIP address), or null when this
        /// back end (the product of that code) holds none.
        /// </summary>
        SkypeEndpointDto GetEndpointByNumberAndCode(string endpointCode, string productCode);
    }
}
