namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A domain ordered under a TLD (registered, transferred or restored) with the price it was sold at
    /// for its number of years; a TLD's price update may carry its new prices to these.
    /// </summary>
    public class DomainList
    {
        public int Id { get; set; }
        public int DomainTLDId { get; set; }
        public string DomainName { get; set; }
        public int? OrderId { get; set; }
        public string OperationType { get; set; }
        public int PeriodYear { get; set; }
        public double? SalePrice { get; set; }
    }
}
