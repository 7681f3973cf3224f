namespace BRARENEX.Web.Models.BillingConfig
{
    /// <summary>
    /// The tax of a price: the rules' codes, their total rate (percent), the first rule and its
    /// billing code.
    /// </summary>
    public class TaxPricingDetailsModel
    {
        public string TaxCode { get; set; }
        public decimal TotalTax { get; set; }
        public TaxIdModel Tax { get; set; }
        public TaxBillingDetailsModel BillingDetails { get; set; }
    }

    public class TaxIdModel
    {
        public int TaxId { get; set; }
    }

    public class TaxBillingDetailsModel
    {
        public string BillingCode { get; set; }
    }
}
