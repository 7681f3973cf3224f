/*
 * Carries the result of a connectivity check as one flag, alongside the inherited status fields.
 */
namespace BRARENEX.Web.Models.Databases
{
    public class ConnectivityModel : Shared.StatusModel
    {
        public bool IsConnected { get; set; }
    }
}
