/*
 * Holds a list of VirtualDirectoryModel entries and their total record count, extending
 * PaginationModel.
 */
using System.Collections.Generic;



namespace BRARENEX.Web.Models.Website

{

    using BRARENEX.Web.Models.Shared;



    public class VirtualDirectoriesModel : PaginationModel

    {

        public IList<VirtualDirectoryModel> VirtualDirectories { get; set; }



        public int TotalRecords { get; set; }

    }
}
