namespace BRARENEX.Web.Common.ServiceClients
{
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// The outcome of a save on the control server pages, with the control server it saved.
    /// </summary>
    public class ControlServerUpdateResult : StatusModel
    {
        public int ControlServerId { get; set; }
    }
}
