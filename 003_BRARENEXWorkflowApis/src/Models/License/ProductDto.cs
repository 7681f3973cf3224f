using System.Configuration;

namespace BRARENEX.Workflow.Apis.Models.License
{
    /// <summary>
    /// The licensed product this back end is, as its settings ProductId, ProductCode and SubscriptionRefNumber
    /// name it: the licence service tags what is made under it (Skype response queues) with its code.
    /// </summary>
    public class ProductDto
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string SubscriptionRefNumber { get; set; }

        public static ProductDto FromSettings()
        {
            int id;
            int.TryParse(ConfigurationManager.AppSettings["ProductId"], out id);
            return new ProductDto
            {
                Id = id,
                Code = ConfigurationManager.AppSettings["ProductCode"] ?? string.Empty,
                SubscriptionRefNumber = ConfigurationManager.AppSettings["SubscriptionRefNumber"] ?? string.Empty
            };
        }

        /// <summary>
        /// The product of that subscription, or null when it is not this back end's.
        /// </summary>
        public static ProductDto BySubscription(string subscriptionRefNumber)
        {
            var product = FromSettings();
            return product.SubscriptionRefNumber == (subscriptionRefNumber ?? string.Empty) ? product : null;
        }
    }
}
