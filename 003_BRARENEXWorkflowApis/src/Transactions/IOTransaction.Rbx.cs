using System;
using System.IO;
using System.IO.Compression;
using BRARENEX.Workflow.Apis.Models.IO;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class IOTransaction
    {
        #region Session data

        /// <summary>
        /// Where the session data (a zipped text file) of the key is kept.
        /// </summary>
        internal static string SessionDataFile(string sessionDataKey)
        {
            return Path.Combine(Path.GetTempPath(), "rbx-session-data", sessionDataKey + ".gz");
        }

        public ZippedTextFileContentDto GetZippedTextFileContent(string sessionDataKey, int chunk, int maxSize)
        {
            string text;
            using (var reader = new StreamReader(new GZipStream(File.OpenRead(SessionDataFile(sessionDataKey)), CompressionMode.Decompress)))
            {
                text = reader.ReadToEnd();
            }
            var counter = Math.Max(1, (text.Length + maxSize - 1) / maxSize);
            var start = Math.Min(text.Length, (chunk - 1) * maxSize);
            return new ZippedTextFileContentDto
            {
                Id = sessionDataKey,
                Data = text.Substring(start, Math.Min(maxSize, text.Length - start)),
                Counter = counter
            };
        }

        #endregion
    }
}
