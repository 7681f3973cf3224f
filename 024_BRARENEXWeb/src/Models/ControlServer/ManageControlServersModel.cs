namespace BRARENEX.Web.Models.ControlServer
{
    using BRARENEX.Web.Models.Servers;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// A row of the control servers' list: the control server, the server it runs on and the
    /// account it is reached with.
    /// </summary>
    public class ManageControlServersModel : StatusModel
    {
        public int Id { get; set; }
        public ServerModel Server { get; set; }
        public bool Active { get; set; }
        public string UserName { get; set; }
        public string NETBIOSName { get; set; }
        public string Description { get; set; }
    }
}
