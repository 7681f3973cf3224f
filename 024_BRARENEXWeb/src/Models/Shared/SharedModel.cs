namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// The outcome of a change as the panel's pages answer it: the id of the object changed (0 when
    /// the change was not made) with the back end's status.
    /// </summary>
    public class SharedModel : StatusModel
    {
        public int ID { get; set; }
    }
}
