namespace BRARENEX.DAL
{
    /// <summary>
    /// A kind of email (the name of the template it was made from, or another name the sender gives).
    /// </summary>
    public class EmailType
    {
        public int EmailTypeId { get; set; }

        public string EmailTypeName { get; set; }
    }
}
