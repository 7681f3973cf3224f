namespace BRARENEX.DAL.Mapper
{
    /// <summary>
    /// The names of the routines (procedures) a DbOperation runs.
    /// </summary>
    public static class ServiceConfigurationRoutines
    {
        public const string GetInvoiceItems = "GetInvoiceItems";
        public const string InsertUpdateInvoiceItems = "InsertUpdateInvoiceItems";
        public const string ListInvoiceItems = "ListInvoiceItems";
    }
}
