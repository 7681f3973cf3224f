namespace BRARENEX.DAL.Models
{
    /// <summary>
    /// A Skype Online user of an Office 365 organization; Trash marks one that was removed.
    /// </summary>
    public class SkypeOnlineUser
    {
        public int Id { get; set; }

        public int OrgId { get; set; }

        public bool Trash { get; set; }
    }
}
