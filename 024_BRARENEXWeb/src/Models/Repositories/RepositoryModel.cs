/*
 * Defines a paged list of repository entries and the entry itself; name, IP address, user name and
 * password are each marked LocalizedRequired with the repository-management group and its own key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Repositories
{
    public class RepositoriesModel : PaginationModel
    {

        #region Contructors

        /// <summary>
        /// Hands the string RepositoryName, a property of RepositoryModel, to the PaginationModel
        /// base constructor.
        /// </summary>
        public RepositoriesModel()
            : base("RepositoryName")
        {

        }

        #endregion

        #region Properties

        public IList<RepositoryModel> Repositories { get; set; }

        /// <summary>
        /// Assigned independently of Repositories, so it need not equal its Count.
        /// </summary>
        public int TotalRecords { get; set; }

        #endregion

    }

    public class RepositoryModel : TemplateModel
    {
        public int RepositoryId { get; set; }

        [LocalizedRequired("repository-management","JS1")]
        public String RepositoryName { get; set; }

        [LocalizedRequired("repository-management", "JS2")]
        public String IpAddress { get; set; }

        [LocalizedRequired("repository-management", "JS3")]
        public String UserName { get; set; }

        [LocalizedRequired("repository-management", "JS4")]
        [UIHint("Password")]
        public String UserPassword { get; set; }
    }
}
