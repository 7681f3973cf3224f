/*
 * Describes one listed application by name, logo and link; its lowercase property names are kept
 * exactly as written.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;

namespace BRARENEX.Web.Models.Website
{
    public class TopApps
    {

        public string name { get; set; }
        public string logo { get; set; }
        public string href { get; set; }
    }
}
