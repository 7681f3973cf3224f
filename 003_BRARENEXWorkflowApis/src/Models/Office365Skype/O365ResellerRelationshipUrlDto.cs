using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    /// <summary>
    /// Only the link is carried; the customer must still sign in there themselves.
    /// </summary>
    public class O365ResellerRelationshipUrlDto : StatusDto
    {
        /// <summary>
        /// This is the url for the iframe that the customer must login to allow the reseller to administer their account.
        /// </summary>
        public string RelationshipUrl { get; set; }
    }
}
