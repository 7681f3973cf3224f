/*
 * Adds a UserId to the PaginationModel fields it inherits for menu searches.
 */
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.CustomMenu
{
    public class CustomMenuSearchModel : PaginationModel
    {
        public int UserId { get; set; }
    }
}
