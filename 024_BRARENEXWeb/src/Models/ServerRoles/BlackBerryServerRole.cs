/*
 * View model for a BlackBerry server role form: string properties carry the posted values,
 * validation attributes mark the checked fields, and two SelectList properties supply dropdown
 * options to the view. Password fields accept HTML in the posted value and render through the
 * Password editor template. Each confirmation field is compared with its source field by the
 * EqualTo attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class BlackBerryServerRole
    {
        public string SelectedBlackBerryServerType { get; set; }

        public string SelectedExchangeServers { get; set; }

        public string AdminClientServerName { get; set; }

        [LocalizedRequired("blackberry-server", "JS4")]
        public string AdminClientPath { get; set; }

        [LocalizedRequired("blackberry-server", "JS5")]
        [AllowHtml]
        [UIHint("Password")]
        public string AdminClientPassword { get; set; }

        /// <summary>
        /// EqualTo names the compared property as a string, so renaming AdminClientPassword or
        /// UserPassword means changing these arguments too.
        /// </summary>
        [EqualTo("AdminClientPassword", "blackberry-server", "JS3")]
        [AllowHtml]
        [UIHint("Password")]
        public string ConfirmPassword { get; set; }

        public string AdminServiceServerName { get; set; }

        [LocalizedRequired("blackberry-server", "JS6")]
        public string BlackBerryEnterpriseServerName { get; set; }

        [LocalizedRequired("blackberry-server", "JS1")]
        public string UserName { get; set; }

        [LocalizedRequired("blackberry-server", "JS2")]
        [AllowHtml]
        [UIHint("Password")]
        public string UserPassword { get; set; }

        [EqualTo("UserPassword", "blackberry-server", "JS3")]
        [AllowHtml]
        [UIHint("Password")]
        public string ConfirmUserPassword { get; set; }

        public string AccountType { get; set; }


        public SelectList BlackberryServersList { get; set; }

        public SelectList ExchangeServersList { get; set; }

    }
}
