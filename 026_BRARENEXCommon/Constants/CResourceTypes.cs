namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The kinds of composite resource a machine is made as.
    /// </summary>
    public static class CResourceTypes
    {
        /// <summary>
        /// A virtual machine server.
        /// </summary>
        public const int VmServerTypeId = 1;
    }
}
