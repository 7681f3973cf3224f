/*
 * Holds a folder listing result: its FileFolderModel entries, a provider string and the status
 * fields inherited from StatusModel.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.IO
{
    using System.ComponentModel.DataAnnotations;
    using BRARENEX.Web.Models.Shared;

    public class FileFolderListModel : StatusModel
    {
        public IList<FileFolderModel> SubFolderStructure { get; set; }

        public string WebsiteProvider { get; set; }
    }
}
