namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// One entry of a pick list: its name and id.
    /// </summary>
    public class PickListModel
    {
        public string Name { get; set; }

        public int PickListId { get; set; }
    }

    /// <summary>
    /// The model of a list page that reads what it lists for from the request and fills its grid through its list
    /// action.
    /// </summary>
    public class SessionEngaged
    {
    }
}
