/*
 * Holds the MVC view models for creating, listing, updating and assigning database users, and for
 * describing database server instances. Form rules are declared as attributes. Several of them
 * take the name of another property, such as Provider, CreateForMe or Password, along with a page
 * key and a text key.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Databases
{
    public class DatabaseUserModel : TemplateModel
    {
        public int DatabaseUserId { get; set; }
        public int DatabaseId { get; set; }
        public int UserId { get; set; }
        public int WebsiteId { get; set; }

        public string DatabaseName { get; set; }

        /// <summary>
        /// The pattern admits 1 to 16 word characters, so "app_user1" matches while "app-user" or a
        /// 17-character name fails. The attribute names Provider and "mysql" alongside it.
        /// </summary>
        [RegularExpressionIf(@"^[^/\W/]{1,16}$", "Provider", "mysql", "database-users", "JS11")]
        [LocalizedRequired("database-users", "JS10")]
        public string DatabaseUserName { get; set; }

        public string Provider { get; set; }


        /// <summary>
        /// AllowHtml lets MVC request validation accept characters such as "&lt;" in the password,
        /// and UIHint picks the "Password" template.
        /// </summary>
        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("add-user", "JS2")]
        public string Password { get; set; }

        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("add-user", "JS15")]
        [EqualTo("Password", "add-user", "JS3")]
        public string ConfirmPassword { get; set; }

        public int OwnerId { get; set; }
        public List<string> DatabaseList { get; set; }

        public string InstanceName { get; set; }

        public bool CreateForMe { get; set; }

        /// <summary>
        /// The attribute names CreateForMe and the value "0" alongside the page and text keys.
        /// </summary>
        [RequiredIf("CreateForMe", "0", "database-users", "JS7")]
        public string UserName { get; set; }

        public int ServerRoleId { get; set; }

        public string OwnerName { get; set; }

        /// <summary>
        /// Newtonsoft leaves this key out of serialized JSON when the value is null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        public string DatabaseUserPrefix { get; set; }
    }

    public class AssignDatabasestoUserModel : TemplateModel
    {
        public int DatabaseUserId { get; set; }

        public int OwnerId { get; set; }

        public List<string> DatabaseList { get; set; }
    }

    public class DatabaseUsersModel : PaginationModel
    {
        public IList<DatabaseUserModel> DatabaseUsers { get; set; }
        public int TotalRecords { get; set; }
        public int DatabaseId { get; set; }
    }

    public class UpdateDatabaseUserModel : TemplateModel
    {
        public int DatabaseUserId { get; set; }

        public string DatabaseUserName { get; set; }

        /// <summary>
        /// Carries the same password attributes as DatabaseUserModel, including the EqualTo check
        /// on ConfirmPassword.
        /// </summary>
        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("add-user", "JS2")]
        public string Password { get; set; }

        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("add-user", "JS15")]
        [EqualTo("Password", "add-user", "JS3")]
        public string ConfirmPassword { get; set; }
    }

    public class DatabaseServerCustomModel : PaginationModel
    {
        public bool SqlEnabled { get; set; }
        public bool MySqlEnabled { get; set; }
        public List<SqlInstanceModel> SqlInstances { get; set; }
        public List<MySqlInstanceModel> MySqlInstances { get; set; }
    }
    /// <summary>
    /// Describes one SQL instance, with Port held as text rather than a number.
    /// </summary>
    public class SqlInstanceModel
    {
        public int ServerRoleId { get; set; }
        public string ServerName { get; set; }
        public string DatabasePath { get; set; }
        public string IpAddress { get; set; }
        public string Port { get; set; }
        public string AdministratorName { get; set; }
    }
}
