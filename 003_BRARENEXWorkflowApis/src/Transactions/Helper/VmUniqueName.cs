namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    /// <summary>
    /// Unique names of a customer's virtual machines: domain, suffix ("-virtualmachine"), then
    /// "-" and the machine's number.
    /// </summary>
    public static class VmUniqueName
    {
        /// <summary>
        /// The stem the customer's machines are named (and their errors reported) by; the number
        /// follows it.
        /// </summary>
        public static string GetErrorCodes(string domain, string suffix)
        {
            return string.Concat(domain, suffix);
        }
    }
}
