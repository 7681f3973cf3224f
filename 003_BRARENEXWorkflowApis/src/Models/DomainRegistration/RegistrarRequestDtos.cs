using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    /// <summary>
    /// A command to the registrar's interface: its parameters by name.
    /// </summary>
    public class RequestDto
    {
        public PropertyCollection PropertyCollection { get; set; } = new PropertyCollection();
    }

    /// <summary>
    /// A request's parameters; a value that is not text is sent as its text.
    /// </summary>
    public class PropertyCollection : Dictionary<string, string>
    {
        public void Add(string key, object value)
        {
            base[key] = value?.ToString();
        }
    }

    /// <summary>
    /// The registrar's answer: what it did (ResultCollection; empty when it refused), why it refused
    /// (ErrorCollection), the values it answered by name and, for an order, the order's details.
    /// </summary>
    public class ResponseDto
    {
        public List<string> ResultCollection { get; set; } = new List<string>();
        public List<string> ErrorCollection { get; set; } = new List<string>();
        public Dictionary<string, string> PropertyCollection { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> OrderCollection { get; set; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// A registrar account's login as the registrar's settings hold it.
    /// </summary>
    public class RegistrarAccountDto
    {
        public string CredentialSelected { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public string UseSSL { get; set; }
    }

    /// <summary>
    /// A domain name found free, with its prices.
    /// </summary>
    public class DomainAvailabilityDetailsDto
    {
        public string TopLevelDomain { get; set; }
        public double PurchasePrice { get; set; }
        public double AnnualRenewalPrice { get; set; }
    }

    /// <summary>
    /// A page of registered domains.
    /// </summary>
    public class RegisteredDomainsPageDto
    {
        public int TotalRecords { get; set; }
        public IEnumerable<DomainDto> Items { get; set; } = new List<DomainDto>();
    }
}
