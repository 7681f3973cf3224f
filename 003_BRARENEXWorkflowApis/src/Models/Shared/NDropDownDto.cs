namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// One entry of a pick list: its id and name, and whether it is picked.
    /// </summary>
    public class NDropDownDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsSelected { get; set; }
    }
}
