/*
 * Carries a database's identity, provider and instance with its list of user names, plus a user
 * name and password entered on a form built on the shared template model.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Databases
{
    public class DatabaseConnectivityModel : Shared.TemplateModel
    {
        public int DatabaseId { get; set; }
        public string Provider { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseUserName { get; set; }

        /// <summary>
        /// The password skips MVC request validation, and UIHint makes editor templates render it
        /// through the Password template.
        /// </summary>
        [AllowHtml]
        [LocalizedRequired("add-user", "JS2")]
        [UIHint("Password")]
        public string DatabaseUserPassword { get; set; }

        public List<string> DatabaseUserList { get; set; }
        public string InstanceName { get; set; }
    }
}
