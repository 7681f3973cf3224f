/*
 * Holds a list of CustomErrorModel entries for one website and a total record count, alongside
 * PaginationModel's members.
 */
using System.Collections.Generic;



namespace BRARENEX.Web.Models.Website

{

    using BRARENEX.Web.Models.Shared;



    public class CustomErrorsModel : PaginationModel

    {



        public IList<CustomErrorModel> CustomErrors { get; set; }



        public int WebsiteId { get; set; }



        public int TotalRecords { get; set; }

    }
}
