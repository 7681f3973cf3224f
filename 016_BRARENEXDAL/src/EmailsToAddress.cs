namespace BRARENEX.DAL
{
    /// <summary>
    /// A further address an email went to.
    /// </summary>
    public class EmailsToAddress
    {
        public int EmailsToAddressId { get; set; }

        public int EmailId { get; set; }

        public string ToAddress { get; set; }
    }
}
