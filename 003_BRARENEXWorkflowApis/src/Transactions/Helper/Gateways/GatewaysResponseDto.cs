using System.Linq;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Gateways
{
    /// <summary>
    /// DTO to hold parsed Response from Gateway with respect to success/Error Codes
    /// </summary>
    public class GatewaysResponseDto
    {
        /// <summary>
        /// To store gateways specific Error Code
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        /// To store gateways specific Result parameters
        /// </summary>
        public string Result { get; set; }
    }
}
