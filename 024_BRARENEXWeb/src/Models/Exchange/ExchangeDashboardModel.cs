/*
 * Dashboard view model whose only member of its own is a display name, beyond whatever
 * TemplateModel supplies.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Exchange dashboard model class
    /// </summary>
    public class ExchangeDashboardModel : TemplateModel
    {
        /// <summary>
        /// Does nothing, so DisplayName stays null until a caller sets it.
        /// </summary>
        public ExchangeDashboardModel()
        {
        }



        public string DisplayName { get; set; }
    }
}
