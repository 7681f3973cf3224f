namespace BRARENEX.DAL
{
    /// <summary>
    /// A further user an email went to.
    /// </summary>
    public class EmailsUserJoin
    {
        public int EmailsUserJoinId { get; set; }

        public int EmailId { get; set; }

        public int UserId { get; set; }
    }
}
