namespace BRARENEX.Web.Models.Shared
{
    public enum ColumnTypes
    {
        /// <summary>
        /// Implicit values from zero; reorder only if nothing stores the numeric value.
        /// </summary>
        Custom,
        Boolean,
        Normal,
        Status,
        Raw,
        InvoiceStatus,
        Link,
        DateTime,
        /// <summary>
        /// A status shown as the step of a workflow (e.g. an invoice's status).
        /// </summary>
        Workflow,
        /// <summary>
        /// A value shown with its image (e.g. an organization's providers), and a yes/no value.
        /// </summary>
        ImageText,
        YesNo
    }
}
