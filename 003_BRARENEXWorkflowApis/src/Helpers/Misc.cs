using BRARENEX.Common.Helpers;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// Small helpers of the file operations: a kept secret read back, and a server's folder as its
    /// UNC path.
    /// </summary>
    public static class Misc
    {
        public static string Decrypt(string value, string key)
        {
            return string.IsNullOrEmpty(value) ? value : Cryptography.Decrypt(value, key);
        }

        /// <summary>
        /// Joins a host (or a UNC path) and a path under it: \\host\D$\folder for host and D:\folder.
        /// </summary>
        public static string UncCombine(string uncPath, string path)
        {
            if (string.IsNullOrWhiteSpace(uncPath)) return path ?? string.Empty;
            var root = uncPath.StartsWith(@"\\") ? uncPath : @"\\" + uncPath;
            if (string.IsNullOrWhiteSpace(path)) return root;
            return root.TrimEnd('\\', '/') + @"\" + path.Replace(':', '$').TrimStart('\\', '/');
        }
    }
}
