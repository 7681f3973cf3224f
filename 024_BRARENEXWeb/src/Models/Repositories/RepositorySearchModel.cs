/*
 * Carries repository search input, a name, an IP address and free text, together with the paging
 * state inherited from PaginationModel.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Repositories
{
    public class RepositorySearchModel : PaginationModel
    {
        #region Constructors

        /// <summary>
        /// Calls the parameterless base constructor, so, unlike RepositoriesModel, no property name
        /// is passed to PaginationModel.
        /// </summary>
        public RepositorySearchModel()
        {
        }

        #endregion

        #region Properties
        public String RepositoryName { get; set; }

        public String IpAddress { get; set; }

        /// <summary>
        /// Text the repositories are searched for.
        /// </summary>
        public String SearchString { get; set; }

        #endregion
    }
}
