using System.Web.Mvc;
using BRARENEX.Model.Domain;
using BRARENEX.Service.Services;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.CustomMenu
{
    /// <summary>
    /// Paging plus the user whose menu entries are listed.
    /// </summary>
    public class CustomMenuSearchModel : PaginationModel
    {
        public int UserId { get; set; }
    }
}
