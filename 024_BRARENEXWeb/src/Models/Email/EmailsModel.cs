/*
 * A list of EmailModel rows with a separate TotalRecords count, alongside the paging fields
 * inherited from PaginationModel.
 */
namespace BRARENEX.Web.Models.Email
{
    using BRARENEX.Web.Models.Shared;
    using System.Collections.Generic;

    public class EmailsModel : PaginationModel
    {
        public IList<EmailModel> Emails { get; set; }
        public int TotalRecords { get; set; }
    }
}
