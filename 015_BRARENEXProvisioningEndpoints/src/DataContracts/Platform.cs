namespace BRARENEX.Provisioning.DataContracts
{
    /// <summary>
    /// A feature a plan is set up with on its platform (Id: "exchangemailarchive", "exchangeencryption", ...).
    /// </summary>
    public class Platform
    {
        public string Id { get; set; }
    }
}
