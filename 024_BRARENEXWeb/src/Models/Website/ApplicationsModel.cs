/*
 * Carries an owner id, a website id and a path string as one plain class; none of its properties
 * has validation attributes.
 */
using System.ComponentModel.DataAnnotations;

using BRARENEX.Web.Attributes;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRARENEX.Web.Models.Website
{
    /// <summary>
    /// Applications model
    /// </summary>

    public class ApplicationsModel
    {
        public int OwnerId { get; set; }
        public int WebsiteId { get; set; }
        public string SoftaculousPath { get; set; }
    }
}
