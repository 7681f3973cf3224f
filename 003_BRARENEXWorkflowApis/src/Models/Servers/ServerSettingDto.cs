namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// A setting of a server role, by its name.
    /// </summary>
    public class ServerSettingDto
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
