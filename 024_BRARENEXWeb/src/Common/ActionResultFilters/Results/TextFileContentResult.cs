using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Common.ActionResultFilters.Results
{
    /// <summary>
    /// A text file to download. An empty file is answered with no body: Mono's response stream
    /// refuses a write of no bytes.
    /// </summary>
    public class TextFileContentResult : FileContentResult
    {
        public TextFileContentResult(byte[] fileContents) : base(fileContents, "text/plain")
        {
        }

        protected override void WriteFile(HttpResponseBase response)
        {
            if (FileContents.Length > 0)
            {
                base.WriteFile(response);
            }
        }
    }
}
