using System.Globalization;

namespace BRARENEX.Common
{
    /// <summary>
    /// Value display utilities shared by the tiers.
    /// </summary>
    public static class HCVU
    {
        private static readonly string[] _capacityUnits = { "B", "KB", "MB", "GB", "TB" };

        /// <summary>
        /// A size in bytes as the capacity text of a virtual machine, in the largest binary unit
        /// (1024) it fills, with up to two decimals: 1536 gives "1.5 KB", 2147483647 "2 GB".
        /// </summary>
        public static string FormatBytesToCapacityStringForVM(long bytes)
        {
            decimal value = bytes;
            var unit = 0;
            while (value >= 1024 && unit < _capacityUnits.Length - 1)
            {
                value /= 1024;
                unit++;
            }

            return value.ToString("0.##", CultureInfo.CurrentCulture) + " " + _capacityUnits[unit];
        }
    }
}
