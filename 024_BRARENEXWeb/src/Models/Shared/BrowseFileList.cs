/*
 * Pairs a list of browse entries with one base address string.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    public class BrowseFileList
    {
        public List<BrowseFileModel> BrowseList { set; get; }
        public string BaseAddress { get; set; }
    }
}
