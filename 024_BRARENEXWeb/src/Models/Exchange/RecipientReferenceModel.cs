using Newtonsoft.Json;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// One recipient of a resource mailbox's list: its resource id (the back end's ResourceId) and address.
    /// </summary>
    public class RecipientReferenceModel
    {
        [JsonProperty("ResourceId")]
        public int ReferenceId { get; set; }

        public string Email { get; set; }
    }
}
