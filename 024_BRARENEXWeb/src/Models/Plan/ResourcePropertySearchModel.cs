/*
 * The resource property search filter carries only an owner identifier.
 */
using System.Web;

namespace BRARENEX.Web.Models.Plan
{
    public class ResourcePropertySearchModel
    {
        public int OwnerId { get; set; }
    }
}
