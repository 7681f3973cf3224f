using System;

namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The state of a step of a server rebuild, as its live menu shows it.
    /// </summary>
    public enum LiveMenuStatusEnum
    {
        NotAvailable = 0,
        Pending = 1,
        InProgress = 2,
        Success = 3,
        Failed = 4
    }

    public static class LiveMenuStatusExtensions
    {
        /// <summary>
        /// The enum's value read as TVia and given as TTo (e.g. ConvertTo&lt;int, byte&gt;()); none gives default(TTo).
        /// </summary>
        public static TTo ConvertTo<TVia, TTo>(this Enum value)
        {
            if (value == null)
            {
                return default(TTo);
            }
            var via = (TVia)Convert.ChangeType(value, typeof(TVia));
            return (TTo)Convert.ChangeType(via, typeof(TTo));
        }
    }
}
