using BRARENEX.DAL.Core.ADO;

namespace BRARENEX.DAL.Entities
{
    public partial class IaasBucketBilling
    {
        /// <summary>
        /// The properties MapData fills, each with the column it is read from.
        /// </summary>
        public enum PopulateOptions
        {
            [SourceColumn("IaasBucketBillingId")]
            IaasBucketBillingId,
            [SourceColumn("IaasBillingId")]
            IaasBillingId,
            [SourceColumn("InvoiceId")]
            InvoiceId,
            [SourceColumn("PayerAccountId")]
            PayerAccountId,
            [SourceColumn("LinkedAccountId")]
            LinkedAccountId,
            [SourceColumn("RecordType")]
            RecordType,
            [SourceColumn("RecordId")]
            RecordId,
            [SourceColumn("BillingStartDate")]
            BillingStartDate,
            [SourceColumn("BillingEndDate")]
            BillingEndDate,
            [SourceColumn("ProductName")]
            ProductName,
            [SourceColumn("SubscriptionId")]
            SubscriptionId,
            [SourceColumn("PricingPlanId")]
            PricingPlanId,
            [SourceColumn("UsageType")]
            UsageType,
            [SourceColumn("Operation")]
            Operation,
            [SourceColumn("AvailabilityZone")]
            AvailabilityZone,
            [SourceColumn("ReservedInstance")]
            ReservedInstance,
            [SourceColumn("ItemDescription")]
            ItemDescription,
            [SourceColumn("UsageStartDate")]
            UsageStartDate,
            [SourceColumn("UsageEndDate")]
            UsageEndDate,
            [SourceColumn("UsageQuantity")]
            UsageQuantity,
            [SourceColumn("ItemPrice")]
            ItemPrice,
            [SourceColumn("Rate")]
            Rate,
            [SourceColumn("ResourceId")]
            ResourceId,
            [SourceColumn("ParserInstanceUuid")]
            ParserInstanceUuid,
            [SourceColumn("NumOfRows")]
            NumOfRows,
            [SourceColumn("VmUsageDataId")]
            VmUsageDataId,
            [SourceColumn("FileName")]
            FileName,
            [SourceColumn("UserName")]
            UserName,
            [SourceColumn("ItemName")]
            ItemName,
            [SourceColumn("OwnerName")]
            OwnerName,
            [SourceColumn("Flag")]
            Flag,
            [SourceColumn("StartDate")]
            StartDate,
            [SourceColumn("EndDate")]
            EndDate,
            [SourceColumn("PageSize")]
            PageSize,
            [SourceColumn("CurrentPage")]
            CurrentPage,
            [SourceColumn("SortOrder")]
            SortOrder,
            [SourceColumn("SortBy")]
            SortBy
        }
    }
}
