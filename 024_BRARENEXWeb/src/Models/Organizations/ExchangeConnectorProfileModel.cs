namespace BRARENEX.Web.Models.Organizations
{
    /// <summary>
    /// An Exchange server role an organization can be imported from (a connector): the role's id
    /// and its server's name. A manual connector is a role whose clients are set up by hand; an
    /// automatic one publishes its Autodiscover (SRV) record.
    /// </summary>
    public class ManualConnectorProfileModel
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// An Exchange server role whose clients are set up automatically (its Autodiscover SRV record
    /// published).
    /// </summary>
    public class AutoConnectorProfileModel : ManualConnectorProfileModel
    {
    }

    /// <summary>
    /// How the Exchange an organization is imported from is reached (the kind of connector the
    /// import form's choice names).
    /// </summary>
    public class ExchangeConnectionModel
    {
        public string ExchangeConnectorType { get; set; }
    }
}
